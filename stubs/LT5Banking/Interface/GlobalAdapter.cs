// Stand-in für den LetsTrade-Bankingkern (LT5Banking.dll): nur die Typen und Mitglieder, die MeinGeld aufruft.

using System;
using LT5Banking.Callback;
using LT5Banking.Logging;
using LT5Banking.Request;
using LT5Banking.Response;

namespace LT5Banking.Interface.GlobalAdapter
{
    public interface IGlobalAdapterInterface9 : IGlobalAdapterInterface, IDisposable
    {
        event QueryPinDelegate QueryPin;

        event LoadTechDbDelegate LoadTechDB;

        event QueryTanDelegate QueryTan;

        event QueryChipcardDelegate QueryChipcard;

        event QueryKeyFileDelegate QueryKeyFile;

        event QueryNewPinDelegate QueryNewPin;

        event QueryAnswerDelegate QueryAnswer;

        event QueryNewTanListDelegate NewTanList;

        event ProxyAuthentificationDelegate ProxyAuthentification;

        event ChipcardContactSetupDelegate ChipcardContactSetup;

        IContact GetContactByBlob(string blob);

        bool RegisterCallback(ILTCallback handler);

        void UnRegisterCallback();

        IGeldkarteContent GetContentGeldkarte();

        void ChipcardReaderSetup();

        void SetFeature(string key, object value);

        void SetProperties(string key, object value);

        void SetStickPath(string sPath);

        DateTime GetSignDate();

        void InitContactStore();

        IContact[] ExecuteTechDbConversion();

        IContact GetTechDbContact(IAccount accountData);

        string CreateBlobFromBookings(string[] _stringList, DateTime _grenztag, int methode);

        int CompareContacts(IContact first, IContact second);

        bool EqualContactContent(IContact first, IContact second);

        ISecurityFunction[] GetAvailableTanMethodsExt(IContact contact, IAccount account);

        IContact SetActiveTanMethod(IContact contact, IAccount account, string sTanMethode);

        string GetActiveTanMethod(IContact contact, IAccount account);

        ICustomDictionary GetTextschluessel(string Segment);

        IAccountTypeList AccountTypes { get; }

        IAccessTypeList AccessTypes { get; }

        bool RemoveAccountById(int id);

        int VerifyLetsTrade(bool wait);

        ICustomDictionary GetComponentVersions();

        IContactSetupGuideResponse ContactSetupGuide(IContactSetupGuideRequest request, out string message);

        string GetTransactionParameter(IAccount account, string transaction, string Parameter);

        bool TransactionAvailable(IAccount account, string transaction);

        ILoadPrepaidCellPhoneParameter PrepaidLoadTransactionParameters(IContact contact, IAccount account);

        IAccountBalanceResponse AccountBalance(IAccountBalanceRequest request, out string message);

        ISinglePostingResponse SingleRemitt(ISinglePostingRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSingRemitt(IOutstandingOrdersRequest request, out string message);

        IMultiTransactionsResponse MultiRemitt(IMultiTransactionsRequest request, out string message);

        ISinglePostingResponse SubmitPostdatedSingRemitt(ISinglePostingRequest request, out string message);

        ISinglePostingResponse EuroSTPPaymt(ISinglePostingRequest request, out string message);

        ISinglePostingResponse ModifyPostdatedSingRemitt(ISinglePostingRequest request, out string message);

        ISinglePostingResponse CancelPostdatedSingRemitt(ISinglePostingRequest request, out string message);

        ILoadPrepaidCellPhoneResponse PrepaidLoad(ILoadPrepaidCellPhoneRequest request, out string message);

        ISinglePostingResponse SetupStandingOrder(ISinglePostingRequest request, out string message);

        ISinglePostingResponse ModifyStandingOrder(ISinglePostingRequest request, out string message);

        IOutstandingOrdersResponse AllStandingOrders(IOutstandingOrdersRequest request, out string message);

        ISinglePostingResponse CancelStandingOrder(ISinglePostingRequest request, out string message);

        IPortfListResponse PortfList(IPortfListRequest request, out string message);

        IPinTanMethodsResponse BlockPIN(IPinTanMethodsRequest request, out string message);

        IPinTanMethodsResponse ChangePIN(IPinTanMethodsRequest request, out string message);

        ISinglePostingResponse CustMsg(ICustMsgRequest request, out string message);

        ISinglePostingResponse Reclassification(ISinglePostingRequest request, out string message);

        IAcctStatementResponses AcctStatement(IAcctStatementRequest request, out string message);

        IAcctStatementListResponse AcctStatementList(IAcctStatementRequest request, out string message);

        ISinglePostingResponse SepaSingleRemitt(ISinglePostingRequest request, out string message);

        ISinglePostingInstantResponse SepaSingleRemittInstant(ISinglePostingRequest request, out string message);

        ISinglePostingResponse SubmitPostdatedSepaSingleRemitt(ISinglePostingRequest request, out string message);

        ISinglePostingResponse SEPASingRemittPayeeAcct(ISinglePostingRequest request, out string message);

        ISinglePostingResponse CancelPostdatedSEPASingRemitt(ISinglePostingRequest request, out string message);

        ISinglePostingResponse CancelSEPAStandingOrder(ISinglePostingRequest request, out string message);

        ISinglePostingResponse CancelPostdatedSEPASingDirDeb(ISinglePostingRequest request, out string message);

        IMultiTransactionsResponse CancelPostdatedSEPAMultiRemitt(IMultiTransactionsRequest request, out string message);

        ISinglePostingResponse CancelPostdatedSEPAB2BSingDirDeb(ISinglePostingRequest request, out string message);

        IMultiTransactionsResponse CancelPostdatedSEPAMultiDirDeb(IMultiTransactionsRequest request, out string message);

        IMultiTransactionsResponse CancelPostdatedSEPAB2BMultiDirDeb(IMultiTransactionsRequest request, out string message);

        ISinglePostingResponse SepaPostdatedSingleDirDeb(ISinglePostingRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSepaSingRemitt(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse AllSEPAStandingOrders(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSEPASingDirDeb(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSEPAB2BSingDirDeb(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSEPAMultiDirDeb(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSEPAB2BMultiDirDeb(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSEPAMultiRemitt(IOutstandingOrdersRequest request, out string message);

        ISinglePostingResponse SubmitSEPADirDebReject(ISinglePostingRequest request, out string message);

        IOutstandingOrdersResponse SEPADirDebList(IOutstandingOrdersRequest request, out string message);

        ISinglePostingResponse SetupSEPAStandingOrder(ISinglePostingRequest request, out string message);

        IMultiTransactionsResponse SEPAMultiRemitt(IMultiTransactionsRequest request, out string message);

        IMultiTransactionsResponse SubmitPostdatedSEPAMultiRemitt(IMultiTransactionsRequest request, out string message);

        IMultiTransactionsResponse SubmitPostdatedSEPAMultiDirDeb(IMultiTransactionsRequest request, out string message);

        ISinglePostingResponse ModifySEPAStandingOrder(ISinglePostingRequest request, out string message);

        ISinglePostingResponse ModifyPostdatedSEPASingRemitt(ISinglePostingRequest request, out string message);

        IExistentPayeeAcctResponse ExistentPayeeAcct(IExistentPayeeAcctRequest request, out string message);

        IContact Synchronize(IContact account, out string message);

        IGetExchangeRateResponse GetExchangeRate(string CurrencyFrom, string CurrencyTo, int Days);

        IGetSecurityPricesResponse GetSecurityPrices(IGetSecurityPricesRequest request, string Username, string Password);

        int CheckKontoNr(string BLZ, string KontoNr);

        int CheckBIC(string BIC);

        int CheckIBAN(string IBAN);

        ICheckIbanBicResponse CheckSepaBankAccountConnection(string IBAN, string BIC);

        IRetrieveIbanAndBicResponse RetrieveIbanAndBic(string sBankCode, string sAccountNumber);

        string RetrieveBankname(string bic);

        bool ValidateCreditorId(string creditorId, out string message);

        IRetrieveBicForIbanResponse RetrieveBicForIban(string iban);

        void ResetSecurityStore();

        bool AddTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, ISafeContentTanList tan_list);

        bool ChangeTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId, ISafeContentTanList tan_list);

        ISafeContent GetContent();

        int Open(string path, string password);

        int Save();

        int SaveAs(string path, string password);

        bool IsOpen();

        void Generate();

        void Close();

        int ChangePassword(string path, string passwordOld, string passwordNew);

        bool AddAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string pin, bool doOverride);

        bool AddTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId, string Value);

        bool RemoveAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic);

        bool RemoveTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId);

        bool ConsumeTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId);

        bool ChangeTanListFlag(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId, int TanListFlag);

        bool ChangeTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId, string Value);

        bool RemoveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId);

        bool SetActiveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId);

        bool ChangePin(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string pin);

        bool IsAccountAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic);

        string GetPin(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic);

        bool IsPinAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic);

        bool ChangeAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string account_name_new, string account_number_new, string bank_code_new, string currency_new, int account_type_new, string iban_new, string bic_new);

        bool ChangeSharedId(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int SharedId);

        int GetActiveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic);

        IAccountMovementsResponse DeserializeAccountMovementsResponse(string serializedMovements);

        IAccountMovementsResponse ReadCamt(string filename);

        IAccountMovementsResponse ReadMT940(string filename);

        ISepaImportResponse ImportSepa(string xmlPath, out string sMessage);

        void EnableLog();

        void DisableLog();

        void SetLogPath(string path);

        void SetLogLevelExtended(LogLevelExtended logLevelExtended);

        LogLevelExtended GetLogLevelExtended();

        IAccount CreateAccount();

        IAccountBalanceRequest CreateAccountBalanceRequest();

        IExistentPayeeAcctRequest CreateExistentPayeeAcctRequest();

        IMultiTransactionsRequest CreateMultiTransactionRequest();

        IOutstandingOrdersRequest CreateOutstandingOrdersRequest();

        IPosting CreatePosting();

        ISinglePostingRequest CreateSinglePostingRequest();

        IAmount CreateAmount();

        IPortfListRequest CreatePortfListRequest();

        IPinTanMethodsRequest CreatePinTanMethodsRequest();

        ILoadPrepaidCellPhoneRequest CreateLoadPrepaidCellPhoneRequest();

        IAcctStatementRequest CreateAcctStatementRequest();

        ICustomDictionary CreateCustomDictionary();

        ICustMsgRequest CreateCustMsgRequest();

        ISecurityPriceRequestItem CreateSecurityPriceRequestItem();

        IGetSecurityPricesRequest CreateGetSecurityPricesRequest();

        new IContactAdmin2 CreateContactAdmin();

        IContactSetupGuideRequest CreateContactSetupGuideRequest();
    }
}
