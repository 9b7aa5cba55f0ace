// Stand-in für den LetsTrade-Bankingkern (LT5Banking.dll): nur die Typen und Mitglieder, die MeinGeld aufruft.

using LT5Banking.Interface;

namespace LT5Banking.Request
{
    public interface IAccountBalanceRequest
    {
        IAccount Account { get; }
    }

    public interface IAccountMovementsRequest
    {
    }

    public interface IAcctStatementRequest
    {
    }

    public interface IChangeContactRequest
    {
    }

    public interface IContactSetupGuideRequest
    {
    }

    public interface ICustMsgRequest
    {
    }

    public interface IExistentPayeeAcctRequest
    {
    }

    public interface IFixedtermDepositInventoryRequest
    {
    }

    public interface IGetSecurityPricesRequest
    {
    }

    public interface ILoadPrepaidCellPhoneRequest
    {
    }

    public interface IMultiTransactionsRequest
    {
    }

    public interface IOutstandingOrdersRequest
    {
    }

    public interface IPayPalAccountMovementsDetailsRequest
    {
    }

    public interface IPerson
    {
    }

    public interface IPinTanMethodsRequest
    {
    }

    public interface IPortfListRequest
    {
    }

    public interface IReceiptAcknowledgmentRequest
    {
    }

    public interface ISinglePostingRequest
    {
    }
}
