/*
 * A settable account description: national and IBAN/BIC identifiers, currency, holders, contact
 * link and blobs, plus references to its account and access types. The object is a passive holder;
 * nothing checks that IBAN, BIC or bank code agree with each other.
 */
using System;
using LT5Banking.Interface;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public sealed class AccountImpl : IAccount
    {
        public object GetIntContact()
        {
            throw new NotImplementedException();
        }

        #region IAccount Members

        public string AccountNumber { get; set; }

        public string SubAccountCharacteristic { get; set; }

        public string ProductName { get; set; }

        public string BankCode { get; set; }

        public string IBAN { get; set; }

        public string BIC { get; set; }

        public string Currency { get; set; }

        public string CountryCode { get; set; }

        public IAccountType AccountType { get; set; }

        /// <summary>
        /// AccountType and AccessType are only stored references; the empty Dispose below does not
        /// dispose them.
        /// </summary>
        public IAccessType AccessType { get; set; }


        public string AccountHolder1 { get; set; }

        public string AccountHolder2 { get; set; }

        public string ContactId { get; set; }

        public string ProgramAccountName { get; set; }

        public string ContactBLOB { get; set; }

        public string Additional { get; set; }

        #endregion

        public void Dispose()
        {
        }
    }
}
