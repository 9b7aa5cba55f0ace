// Stand-in für den LetsTrade-Bankingkern (LT5Banking.dll): nur die Typen und Mitglieder, die MeinGeld aufruft.

using System;

namespace LT5Banking.Interface
{
    public interface IAccount
    {
        string AccountNumber { get; }
        string ProductName { get; }
        string BankCode { get; }
        string IBAN { get; }
        string BIC { get; }
        string AccountHolder1 { get; }
        string AccountHolder2 { get; }
        string ContactId { get; }
    }

    public interface IAccountType
    {
        int ID { get; }
    }

    public interface IAccountTypeList : IDisposable
    {
        int Count { get; }
        IAccountType this[int index] { get; }
    }

    public interface IAccessType
    {
        int ID { get; }
    }

    public interface IAccessTypeList : IDisposable
    {
        int Count { get; }
        IAccessType this[int index] { get; }
    }

    public interface IAccountList
    {
    }

    public interface IAccountInfo
    {
    }

    public interface ILTAccountInfoList
    {
    }

    public interface IAmount
    {
        decimal Value { get; }
    }

    public interface IBalance
    {
        IAmount Amount { get; }
    }

    public interface ITimestamp
    {
    }

    public interface IBankInfo
    {
    }

    public interface IBooking
    {
    }

    public interface IContact
    {
    }

    public interface IContactType
    {
    }

    public interface IContactAdmin
    {
    }

    public interface IContactAdmin2 : IContactAdmin
    {
    }

    public interface IContactSetupRequest
    {
    }

    public interface ICustomDictionary
    {
    }

    public interface IDialogParameters
    {
    }

    public interface IInstruction
    {
    }

    public interface IPosting
    {
    }

    public interface IPortfListEntry
    {
    }

    public interface ISafeContent
    {
    }

    public interface ISafeContentTan
    {
    }

    public interface ISafeContentTanList
    {
    }

    public interface ISecurityPriceRequestItem
    {
    }

    public interface ISetupAccessTypeList
    {
    }

    public interface IQueryPinArgs
    {
    }

    public interface IQueryTanArgs
    {
    }

    public interface IQueryChipcardArgs
    {
    }

    public interface IQueryKeyFileArgs
    {
    }

    public interface IQueryAnswerArgs
    {
    }

    public interface IQueryNewTanListArgs
    {
    }

    public interface IProxyAuthentification
    {
    }

    public interface IChipcardContactSetupArgs
    {
    }

    public delegate void QueryPinDelegate(IQueryPinArgs args);

    public delegate bool LoadTechDbDelegate(out string techdb);

    public delegate void QueryTanDelegate(IQueryTanArgs args);

    public delegate void QueryTanDelegateV2(IQueryTanArgs args);

    public delegate void QueryChipcardDelegate(IQueryChipcardArgs args);

    public delegate void QueryKeyFileDelegate(IQueryKeyFileArgs args);

    public delegate void QueryNewPinDelegate(IQueryPinArgs args);

    public delegate void QueryAnswerDelegate(IQueryAnswerArgs args);

    public delegate void QueryNewTanListDelegate(IQueryNewTanListArgs args);

    public delegate bool ProxyAuthentificationDelegate(IProxyAuthentification args);

    public delegate bool ChipcardContactSetupDelegate(IChipcardContactSetupArgs args);

    public delegate void QueryRedirectDelegate();

    public interface IGlobalAdapterInterface
    {
        IContactAdmin CreateContactAdmin();
    }
}
