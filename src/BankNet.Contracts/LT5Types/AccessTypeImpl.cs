/*
 * A plain settable implementation of IAccessType: an ID, a name, two flags for the kind of access
 * and a web service description, with an empty Dispose.
 */
using System;
using LT5Banking.Interface;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public sealed class AccessTypeImpl : IAccessType
    {
        #region IAccessType Members

        public int ID { get; set; }
        public string Name { get; set; }
        public bool IsChipDisk { get; set; }

        public bool IsPinTanWeb { get; set; }

        public string WebserviceDescription { get; set; }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
