/*
 * A response for an account movements query that can be built empty and filled by hand, or copied
 * from another IAccountMovementsResponse. The copy constructor takes over every interface property
 * and keeps the source object. Dispose then forwards to that source, so the copy ends the source's
 * lifetime. Objects made with the parameterless constructor hold no source, and their Dispose does
 * nothing.
 */
using System;
using Rendazo.Utils.Classes;
using LT5Banking.Interface;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public sealed class AccountMovementsResponseImpl : IAccountMovementsResponse
    {
        #region Copy-Ctor

        /// <summary>
        /// The wrapped source. It is set only by the copy constructor and is read only by Dispose;
        /// no property reads through it after construction.
        /// </summary>
        private readonly IAccountMovementsResponse _result;

        /// <summary>
        /// Leaves every property at its default and _result null, so Dispose on such an instance
        /// has nothing to forward to.
        /// </summary>
        public AccountMovementsResponseImpl()
        {
        }

        /// <summary>
        /// Copies each interface property one by one. The values are not cloned, so arrays such as
        /// BookedTransactions and objects such as DialogParameters are the same references the
        /// source returned. A property added to the interface must also be added here or it stays
        /// at its default.
        /// </summary>
        public AccountMovementsResponseImpl(IAccountMovementsResponse result)
        {
            // A null source is rejected before any assignment, so a half-filled copy is never
            // produced.
            if (result == null)
                throw new ValueNullException();

            // The source is kept so that disposing this copy also disposes it; callers should not
            // dispose the source separately if they want a single owner.
            _result = result;

            TransactionResult = result.TransactionResult;
            Message = result.Message;
            InfoList = result.InfoList;
            ErrorReportReply = result.ErrorReportReply;
            UsedTan = result.UsedTan;
            NonBookedTransactions = result.NonBookedTransactions;
            BookedTransactions = result.BookedTransactions;
            ContactChanged = result.ContactChanged;
            ContactBlob = result.ContactBlob;
            AccountIdentificationCode = result.AccountIdentificationCode;
            BookingBlob = result.BookingBlob;
            ClosingAvailableBalance = result.ClosingAvailableBalance;
            ClosingBalance = result.ClosingBalance;
            DialogBeginSuccess = result.DialogBeginSuccess;
            LTResponseBlob = result.LTResponseBlob;
            NewStartDate = result.NewStartDate;
            OpeningBalance = result.OpeningBalance;
            RelatedReference = result.RelatedReference;
            StatementNumber = result.StatementNumber;
            TransactionReferenceNumber = result.TransactionReferenceNumber;
            PreviousContactId = result.PreviousContactId;
            DialogParameters = result.DialogParameters;
        }

        #endregion // Copy-Ctor

        #region IAccountMovementsResponse Members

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

        public string BookingBlob { get; set; }

        public DateTime NewStartDate { get; set; }

        public IBalance OpeningBalance { get; set; }

        public IBalance ClosingBalance { get; set; }

        public IBalance ClosingAvailableBalance { get; set; }

        public IBooking[] NonBookedTransactions { get; set; }

        public IBooking[] BookedTransactions { get; set; }

        public string AccountIdentificationCode { get; set; }

        public string RelatedReference { get; set; }

        public string StatementNumber { get; set; }

        public string TransactionReferenceNumber { get; set; }

        public string LTResponseBlob { get; set; }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the source only when one was captured by the copy constructor.
        /// </summary>
        public void Dispose()
        {
            if (_result != null)
                _result.Dispose();
        }

        #endregion
    }
}
