/*
 * A settable error report: message, ordered instructions, a contact person and several IDs for
 * tracking the report. The class has no Dispose, so the instructions and person are not released
 * through it.
 */
using LT5Banking.Interface;
using LT5Banking.Request;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public class ErrorReportReplyImpl : IErrorReportReply
    {
        #region IErrorReportReply Members

        public string Message { get; set; }

        public IInstruction[] Instructions { get; set; }

        public IPerson ContactInformation { get; set; }

        public string BucketID { get; set; }

        public string TrackingID { get; set; }

        public bool NeedLogFiles { get; set; }

        public string ReportID { get; set; }

        public string ErrorMessage { get; set; }

        #endregion
    }
}
