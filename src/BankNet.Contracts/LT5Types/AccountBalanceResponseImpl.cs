/*
 * A settable result of an account balance query. It holds the common response fields (message,
 * result code, contact blob, error report, bank infos, dialog parameters) plus balances, credit
 * amounts and two dates. Callers fill it property by property, and Dispose releases none of the
 * referenced objects.
 */
using System;
using LT5Banking.Interface;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public sealed class AccountBalanceResponseImpl : IAccountBalanceResponse
    {
        #region IAccountBalanceResponse Members

        public string Message { get; set; }

        public int TransactionResult { get; set; }

        public bool DialogBeginSuccess { get; set; }

        public string ContactBlob { get; set; }

        public bool ContactChanged { get; set; }

        public string UsedTan { get; set; }

        public IErrorReportReply ErrorReportReply { get; set; }

        public IBankInfo[] InfoList { get; set; }

        public string PreviousContactId { get; set; }

        public IDialogParameters DialogParameters { get; set; }

        public IBalance CurrentValutaBalance { get; set; }

        public IBalance IncludingPendingTransactionsBalance { get; set; }

        public IAmount OverdraftLimit { get; set; }

        public IAmount AvailableFunds { get; set; }

        public IAmount AlreadyDrawnOnAmount { get; set; }

        public IAmount Overdraft { get; set; }

        /// <summary>
        /// BookingTime and MaturityDate are non-nullable, so an instance whose dates were never set
        /// reports DateTime.MinValue rather than null.
        /// </summary>
        public DateTime BookingTime { get; set; }

        public DateTime MaturityDate { get; set; }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
