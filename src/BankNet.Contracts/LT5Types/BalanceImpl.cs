/*
 * A balance made of an amount and a timestamp, both settable references that Dispose leaves
 * untouched.
 */
using System;
using LT5Banking.Interface;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public sealed class BalanceImpl : IBalance
    {
        #region IBalance Members

        public IAmount Amount { get; set; }

        public ITimestamp Timestamp { get; set; }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
