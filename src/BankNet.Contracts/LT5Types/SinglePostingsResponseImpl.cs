/*
 * Two settable responses for a single posting. The first has only the common response fields and
 * dialog parameters. The instant variant adds the order ID, the previous order ID, a SEPA
 * cancellation code and an order status. Neither owns disposable state.
 */
using System;
using LT5Banking.Interface;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    /// <summary>
    /// The plain variant has no order reference, so callers read the outcome only from
    /// TransactionResult and Message.
    /// </summary>
    public class SinglePostingResponseImpl : ISinglePostingResponse
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        #region IBaseResponseNew Members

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

        #endregion
    }

    /// <summary>
    /// Kept as a separate class rather than a subclass, so the common fields are declared again
    /// here.
    /// </summary>
    public class SinglePostingInstantResponseImpl : ISinglePostingInstantResponse
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        #region IBaseResponseNew Members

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

        public string OrderId { get; set; }

        public string PreviousOrderId { get; set; }

        /// <summary>
        /// CancellationCode and OrderStatus are enums; when unset they hold the enum's zero value.
        /// </summary>
        public SepaCancellationCode CancellationCode { get; set; }

        public SepaOrderStatus OrderStatus { get; set; }

        #endregion
    }
}
