/*
 * Checks how response wrappers take over data from kernel responses. MovementsSource is a
 * hand-built kernel response that records whether it was disposed. The copy must share referenced
 * objects such as the balance, must leave the source open until the copy itself is disposed, and
 * must reject null. The null exceptions differ between the types: ValueNullException for the
 * movements constructor, ArgumentNullException for RetrieveIbanAndBicResponseImpl.Create. A last
 * test ties GetAvailableUpdateResult.ExceptionOccured to ExceptionType.
 */
using System;
using LT5Banking.Interface;
using LT5Banking.Response;
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types;
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types.Update;
using Rendazo.Utils.Classes;
using Xunit;

namespace Rendazo.MeinGeld.LetsTrade.Tests
{
    public class ResponseTests
    {
        /// <summary>
        /// Implements every member of the movements interface with settable properties. Dispose
        /// only sets Disposed, so the test can see whether the wrapper passes disposal on.
        /// </summary>
        private sealed class MovementsSource : IAccountMovementsResponse
        {
            public bool Disposed;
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
            public void Dispose() => Disposed = true;
        }

        [Fact]
        public void AccountMovementsCopy_CopiesDisposesSourceAndRefusesNull()
        {
            // The closing balance of 12.5 EUR is kept in a variable so the copy can be checked for
            // holding this same object.
            var balance = new BalanceImpl { Amount = new AmountImpl { Value = 12.5m, Currency = "EUR" } };
            var source = new MovementsSource
            {
                Message = "ok", TransactionResult = 0, BookingBlob = "blob", ClosingBalance = balance,
                NewStartDate = new DateTime(2026, 1, 2), StatementNumber = "7", ContactChanged = true
            };

            // Building the copy must not dispose the source; the assert after the field checks
            // confirms this.
            var copy = new AccountMovementsResponseImpl(source);

            Assert.Equal("ok", copy.Message);
            Assert.Equal("blob", copy.BookingBlob);
            // Assert.Same: the copy refers to the source's balance object instead of cloning it.
            Assert.Same(balance, copy.ClosingBalance);
            Assert.Equal(new DateTime(2026, 1, 2), copy.NewStartDate);
            Assert.Equal("7", copy.StatementNumber);
            Assert.True(copy.ContactChanged);
            Assert.False(source.Disposed);
            // Disposing the copy must dispose the wrapped source as well.
            copy.Dispose();
            Assert.True(source.Disposed);
            Assert.Throws<ValueNullException>(() => new AccountMovementsResponseImpl(null));
        }

        /// <summary>
        /// An empty implementation used only as an identity, to check that DialogParameters is
        /// carried over by reference.
        /// </summary>
        private sealed class DialogParameters : IDialogParameters
        {
        }

        [Fact]
        public void RetrieveIbanAndBicCreate_CopiesAndRefusesNull()
        {
            var dialog = new DialogParameters();
            // Create builds a new response from another RetrieveIbanAndBicResponseImpl, copying
            // the IBAN, BIC, status, success flag, message and dialog parameters.
            var copy = RetrieveIbanAndBicResponseImpl.Create(new RetrieveIbanAndBicResponseImpl
            {
                IBAN = "DE89370400440532013000", BIC = "COBADEFFXXX", Success = true, Status = 3, Message = "m",
                DialogParameters = dialog
            });

            Assert.Equal("DE89370400440532013000", copy.IBAN);
            Assert.Equal("COBADEFFXXX", copy.BIC);
            Assert.True(copy.Success);
            Assert.Equal(3, copy.Status);
            Assert.Equal("m", copy.Message);
            Assert.Same(dialog, copy.DialogParameters);
            Assert.Throws<ArgumentNullException>(() => RetrieveIbanAndBicResponseImpl.Create(null));
        }

        [Fact]
        public void AvailableUpdate_ExceptionOccuredFollowsExceptionType()
        {
            // A default result reports no exception, while setting ExceptionType to Unknown makes
            // ExceptionOccured true, so the flag is read from ExceptionType.
            Assert.False(new GetAvailableUpdateResult().ExceptionOccured);
            Assert.True(new GetAvailableUpdateResult { ExceptionType = ExceptionType.Unknown }.ExceptionOccured);
        }
    }
}
