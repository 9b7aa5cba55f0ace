/*
 * An account info list with a Count and an indexer, built on the standard Dispose pattern. The
 * virtual Dispose(bool) is the point where subclasses release resources.
 */
using System;
using LT5Banking.Interface;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public class LTAccountInfoListImpl : ILTAccountInfoList
    {

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

        public int Count { get; }

        public IAccountInfo this[int index] => null;

    }
}
