// Stand-in für den LetsTrade-Bankingkern (LT5Banking.dll): nur die Typen und Mitglieder, die MeinGeld aufruft.

using System;
using LT5Banking.Interface;

namespace LT5Banking.Response
{
    public interface IBaseResponse : IDisposable
    {
        string Message { get; set; }
        int TransactionResult { get; set; }
        bool DialogBeginSuccess { get; }
        string ContactBlob { get; }
        bool ContactChanged { get; }
        string UsedTan { get; }
        IErrorReportReply ErrorReportReply { get; }
        IBankInfo[] InfoList { get; }
        string PreviousContactId { get; }
    }

    public interface IBaseResponseNew : IBaseResponse
    {
        IDialogParameters DialogParameters { get; }
    }

    public interface IAccountBalanceResponse : IBaseResponseNew
    {
        IBalance CurrentValutaBalance { get; }
    }

    public interface IAccountMovementsResponse : IBaseResponseNew
    {
        string BookingBlob { get; }
        DateTime NewStartDate { get; }
        IBalance OpeningBalance { get; }
        IBalance ClosingBalance { get; }
        IBalance ClosingAvailableBalance { get; }
        IBooking[] NonBookedTransactions { get; }
        IBooking[] BookedTransactions { get; }
        string AccountIdentificationCode { get; }
        string RelatedReference { get; }
        string StatementNumber { get; }
        string TransactionReferenceNumber { get; }
        string LTResponseBlob { get; }
    }

    public interface IAcctDetailsResponse
    {
    }

    public interface IAcctStatement
    {
    }

    public interface IAcctStatementListResponse
    {
    }

    public interface IAcctStatementResponses : IBaseResponseNew
    {
    }

    public interface IAvailableBank
    {
    }

    public interface ICheckIbanBicResponse
    {
    }

    public interface IContactSetupGuideResponse
    {
    }

    public interface IContactSetupResponse : IBaseResponseNew
    {
    }

    public interface IErrorReportReply
    {
    }

    public interface IExecuteSepaOfflineResponse
    {
    }

    public interface IExistentPayeeAcct
    {
    }

    public interface IExistentPayeeAcctResponse : IBaseResponseNew
    {
    }

    public interface IFixedtermDepositInventoryResponse
    {
    }

    public interface IGeldkarteContent
    {
    }

    public interface IGetExchangeRateResponse
    {
    }

    public interface IGetSecurityPricesResponse : IBaseResponseNew
    {
    }

    public interface IGetSecurityPricesResponseItem
    {
    }

    public interface ILoadPrepaidCellPhoneParameter
    {
    }

    public interface ILoadPrepaidCellPhoneResponse : IBaseResponseNew
    {
    }

    public interface IMultiTransactionsResponse : IBaseResponseNew
    {
    }

    public interface IOutstandingOrdersResponse : IBaseResponseNew
    {
    }

    public interface IPinTanMethodsResponse : IBaseResponseNew
    {
    }

    public interface IPortfListResponse : IBaseResponseNew
    {
        IPortfListEntry[] StatementEntries { get; }
        string TransactionReferenceNumber { get; }
        DateTime StatementPeriod { get; }
        string SafekeepingAccount { get; }
        string RelatedReference { get; }
        string PageNumber { get; }
        string CurrentFilename { get; }
        IBalance FinalAmount { get; }
    }

    public interface IRetrieveBicForIbanResponse
    {
    }

    public interface IRetrieveIbanAndBicResponse : IBaseResponseNew
    {
        string BIC { get; }
        string IBAN { get; }
        int Status { get; }
        bool Success { get; }
    }

    public interface ISecurityFunction
    {
    }

    public interface ISepaImportResponse
    {
    }

    public interface ISinglePostingResponse : IBaseResponseNew
    {
    }

    public interface ISinglePostingInstantResponse : IBaseResponseNew
    {
    }

    public interface ITANListDisplayInfo
    {
    }

    public interface IUpdateInformation
    {
    }

    public enum SepaCancellationCode
    {
    }

    public enum SepaOrderStatus
    {
    }
}
