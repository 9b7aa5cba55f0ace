/*
 * A contact with the standard Dispose pattern. Only ContactId, CommAdress and Displayname have
 * setters. The remaining members are get-only auto-properties that no constructor here assigns, so
 * they read as null or false.
 */
using System;
using LT5Banking.Interface;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public class ContactImpl : IContact
    {
        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The override point for subclasses that own resources; disposing is true when called from
        /// Dispose() and false from a finalizer. The base version does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

        #region IContact Members

        public IAccountList Accounts { get; }

        public string ContactId { get; set; }

        public string HBCIVersion { get; }

        public string BankCode { get; }

        public string Blob { get; }

        public IAccessType AccessType { get; }

        public IContactType ContactType { get; }

        public string CustomerSystemId { get; }

        public string CommAdress { get; set; }

        public string Displayname { get; set; }

        public string UserId { get; }

        public string CustomerId { get; }

        public string SecurityDescription { get; }

        public bool NeedSynchronization { get; }

        public string CID { get; }

        public bool DialogBeginSuccessful { get; }

        #endregion
    }
}
