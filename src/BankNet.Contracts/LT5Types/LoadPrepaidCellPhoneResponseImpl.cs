/*
 * A settable response for loading a prepaid phone. It carries only the common response fields and
 * dialog parameters, so success is read from TransactionResult and Message.
 */
using System;
using LT5Banking.Interface;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public sealed class LoadPrepaidCellPhoneResponseImpl : ILoadPrepaidCellPhoneResponse
    {
        #region ILoadPrepaidCellPhoneResponse Members

        public string Message { get; set; }

        public int TransactionResult { get; set; }

        public bool DialogBeginSuccess { get; set; }

        public string ContactBlob { get; set; }

        public bool ContactChanged { get; set; }

        public string UsedTan { get; set; }

        public IErrorReportReply ErrorReportReply { get; set; }

        public IBankInfo[] InfoList { get; set; }

        public string PreviousContactId { get; set; }

        /// <summary>
        /// Set by whoever builds the response; it is not derived from the other fields.
        /// </summary>
        public IDialogParameters DialogParameters { get; set; }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
