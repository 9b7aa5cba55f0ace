/*
 * A settable bank message entry holding source, subject, text and two dates. Unset DateTime fields
 * read as DateTime.MinValue.
 */
using System;
using LT5Banking.Interface;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
	public class BankInfoImpl : IBankInfo
	{
        #region IBankInfo Members

        public string SourceName { get; set; }
        public string SourceType { get; set; }
        public DateTime Valid { get; set; }
        public string Message { get; set; }
        public string Subject { get; set; }
        public DateTime InfoDate { get; set; }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
