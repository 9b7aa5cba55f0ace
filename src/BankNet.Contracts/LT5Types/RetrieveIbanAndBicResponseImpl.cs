/*
 * A settable IBAN/BIC lookup result that combines the lookup fields (BIC, IBAN, status code,
 * success flag) with the common response fields. Create copies any IRetrieveIbanAndBicResponse
 * into a new instance. That instance does not keep the source, so disposing it leaves the source
 * untouched. Dispose follows the standard pattern with a virtual hook for subclasses.
 */
using System;
using LT5Banking.Interface;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public class RetrieveIbanAndBicResponseImpl : IRetrieveIbanAndBicResponse
    {
        #region IRetrieveIbanAndBicResponse Members

        public string BIC { get; set; }

        public string IBAN { get; set; }

        public int Status { get; set; }

        public bool Success { get; set; }

        #endregion

        #region IBaseResponse Members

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

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty in this class; subclasses override it to release what they own, with disposing
        /// false when called from a finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

        /// <summary>
        /// Builds a detached copy by reading each interface property once. The values are assigned
        /// as returned, not cloned, so ErrorReportReply, InfoList and DialogParameters are shared
        /// with the source.
        /// </summary>
        public static RetrieveIbanAndBicResponseImpl Create(IRetrieveIbanAndBicResponse response)
        {
            // A null source fails fast with the parameter name instead of a NullReferenceException
            // during the first property read.
            if (response == null) throw new ArgumentNullException(nameof(response));

            // The initializer lists all 14 members of the three regions; a member added to the
            // interface must be added here or the copy leaves it at its default.
            return new RetrieveIbanAndBicResponseImpl
            {
                BIC = response.BIC,
                IBAN = response.IBAN,
                Status = response.Status,
                Success = response.Success,
                Message = response.Message,
                TransactionResult = response.TransactionResult,
                DialogBeginSuccess = response.DialogBeginSuccess,
                ContactBlob = response.ContactBlob,
                ContactChanged = response.ContactChanged,
                UsedTan = response.UsedTan,
                ErrorReportReply = response.ErrorReportReply,
                InfoList = response.InfoList,
                PreviousContactId = response.PreviousContactId,
                DialogParameters = response.DialogParameters,
            };
        }
    }
}
