// Stand-in für den LetsTrade-Bankingkern (LT5Banking.dll): der Adapter des Kerns. Er spricht mit keiner Bank.
// Zugangsarten, Kontotypen, die Prüfung von IBAN und BIC und die deutsche IBAN rechnet er selbst; jeder Aufruf,
// der eine Bank braucht, scheitert mit NotSupportedException; alle übrigen geben die schlichteste Antwort.
// Er lebt in der AppDomain von LetsTrade: er und alles, was er herausgibt, ist ein MarshalByRefObject.

using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using LT5Banking.Callback;
using LT5Banking.Interface;
using LT5Banking.Interface.GlobalAdapter;
using LT5Banking.Logging;
using LT5Banking.Request;
using LT5Banking.Response;

namespace LT5Banking
{
    public sealed class LetsTradeAdapter : MarshalByRefObject, IGlobalAdapterInterface9
    {
        // Die Kennungen der Zugangsarten und Kontotypen des Kerns
        private static readonly int[] AccessTypeIds = { 100, 200, 300, 500, 700, 800 };
        private static readonly int[] AccountTypeIds = { 100, 110, 120, 130, 140, 150, 160, 180, 190, 200, 210, 220, 230, 240, 250 };

        /// <summary>
        /// Returning null gives the remoting object an unlimited lease. A proxy held in the other
        /// AppDomain then stays usable until that domain is unloaded, instead of expiring when its
        /// lease runs out.
        /// </summary>
        public override object InitializeLifetimeService() => null;

        /// <summary>
        /// CallerMemberName fills in the name of the adapter member that builds the exception. The
        /// message therefore reads, for example, "AccountBalance: ohne Verbindung zur Bank nicht
        /// möglich".
        /// </summary>
        private static NotSupportedException NoBank([CallerMemberName] string call = null)
            => new NotSupportedException(call + ": ohne Verbindung zur Bank nicht möglich");

        #region Ereignisse

        public event QueryPinDelegate QueryPin;

        public event LoadTechDbDelegate LoadTechDB;

        public event QueryTanDelegate QueryTan;

        public event QueryChipcardDelegate QueryChipcard;

        public event QueryKeyFileDelegate QueryKeyFile;

        public event QueryNewPinDelegate QueryNewPin;

        public event QueryAnswerDelegate QueryAnswer;

        public event QueryNewTanListDelegate NewTanList;

        public event ProxyAuthentificationDelegate ProxyAuthentification;

        public event ChipcardContactSetupDelegate ChipcardContactSetup;

        #endregion

        #region Kataloge, Prüfungen und Anfragen an das Programm

        public IAccessTypeList AccessTypes => new Catalog(AccessTypeIds);

        public IAccountTypeList AccountTypes => new Catalog(AccountTypeIds);

        // ISO 13616: Länderkennung, Prüfziffern, BBAN; der Rest mod 97 muss 1 sein
        public int CheckIBAN(string IBAN)
        {
            // A null argument makes Regex.IsMatch throw ArgumentNullException instead of returning
            // -1. Example: "DE89370400440532013000" matches the pattern and is rotated to
            // "370400440532013000DE89". Its remainder mod 97 is 1, so the result is 0.
            return Regex.IsMatch(IBAN, "^[A-Z]{2}[0-9]{2}[A-Z0-9]{11,30}$") && Mod97(IBAN.Substring(4) + IBAN.Substring(0, 4)) == 1 ? 0 : -1;
        }

        // ISO 9362: Bank, Land, Ort, optional Filiale
        public int CheckBIC(string BIC)
        {
            return Regex.IsMatch(BIC, "^[A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3})?$") ? 0 : -1;
        }

        // Deutsche IBAN aus Bankleitzahl und Kontonummer; die BIC kennt der Stand-in nicht
        public IRetrieveIbanAndBicResponse RetrieveIbanAndBic(string sBankCode, string sAccountNumber)
        {
            // The bank code must be exactly 8 digits and the account number 1 to 10 digits. Any
            // other input returns Status -1 with Success false and IBAN and BIC left empty. A null
            // argument throws ArgumentNullException from Regex.IsMatch.
            if (!Regex.IsMatch(sBankCode, "^[0-9]{8}$") || !Regex.IsMatch(sAccountNumber, "^[0-9]{1,10}$"))
                return new IbanAndBicResponse { Status = -1 };

            var bban = sBankCode + sAccountNumber.PadLeft(10, '0');
            // The check digits are 98 minus the remainder of BBAN + "DE00". Example: bank code
            // 37040044 and account 532013000 give the BBAN 370400440532013000, remainder 9, check
            // digits 89 and the IBAN DE89370400440532013000. The "00" format keeps a one-digit
            // result two wide, so 5 becomes "05".
            var checkDigits = 98 - Mod97(bban + "DE00");
            // On success BIC keeps its initial string.Empty and Status stays 0.
            return new IbanAndBicResponse { IBAN = "DE" + checkDigits.ToString("00") + bban, Success = true };
        }

        public void InitContactStore()
        {
            // An attached LoadTechDB handler is called and its out value is discarded. With no
            // handler the method does nothing.
            LoadTechDB?.Invoke(out _);
        }

        public IContact Synchronize(IContact account, out string message)
        {
            // An attached QueryPin handler is still invoked with empty arguments before the call
            // fails. So the caller's PIN prompt runs even though Synchronize always throws.
            QueryPin?.Invoke(new QueryPinArgs());
            throw NoBank();
        }

        // Rest mod 97 der Ziffernfolge, Buchstaben zählen als 10 bis 35
        private static int Mod97(string text)
        {
            // A digit shifts the remainder by one decimal place and a letter by two (A=10 … Z=35),
            // so no long number is built. Example for "DE00": 13, then 1314 % 97 = 53, then 530 %
            // 97 = 45, then 450 % 97 = 62. Only uppercase letters map into 10..35.
            var rest = 0;
            foreach (var c in text)
            {
                var value = char.IsDigit(c) ? c - '0' : c - 'A' + 10;
                rest = (rest * (value < 10 ? 10 : 100) + value) % 97;
            }
            return rest;
        }

        #endregion

        #region Aufrufe, die eine Bank brauchen

        public IContactSetupGuideResponse ContactSetupGuide(IContactSetupGuideRequest request, out string message) => throw NoBank();

        public string GetTransactionParameter(IAccount account, string transaction, string Parameter) => throw NoBank();

        public bool TransactionAvailable(IAccount account, string transaction) => throw NoBank();

        public IAccountBalanceResponse AccountBalance(IAccountBalanceRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse SingleRemitt(ISinglePostingRequest request, out string message) => throw NoBank();

        public IOutstandingOrdersResponse OutstandingPostdatedSingRemitt(IOutstandingOrdersRequest request, out string message) => throw NoBank();

        public IMultiTransactionsResponse MultiRemitt(IMultiTransactionsRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse SubmitPostdatedSingRemitt(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse EuroSTPPaymt(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse ModifyPostdatedSingRemitt(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse CancelPostdatedSingRemitt(ISinglePostingRequest request, out string message) => throw NoBank();

        public ILoadPrepaidCellPhoneResponse PrepaidLoad(ILoadPrepaidCellPhoneRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse SetupStandingOrder(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse ModifyStandingOrder(ISinglePostingRequest request, out string message) => throw NoBank();

        public IOutstandingOrdersResponse AllStandingOrders(IOutstandingOrdersRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse CancelStandingOrder(ISinglePostingRequest request, out string message) => throw NoBank();

        public IPortfListResponse PortfList(IPortfListRequest request, out string message) => throw NoBank();

        public IPinTanMethodsResponse BlockPIN(IPinTanMethodsRequest request, out string message) => throw NoBank();

        public IPinTanMethodsResponse ChangePIN(IPinTanMethodsRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse CustMsg(ICustMsgRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse Reclassification(ISinglePostingRequest request, out string message) => throw NoBank();

        public IAcctStatementResponses AcctStatement(IAcctStatementRequest request, out string message) => throw NoBank();

        public IAcctStatementListResponse AcctStatementList(IAcctStatementRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse SepaSingleRemitt(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingInstantResponse SepaSingleRemittInstant(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse SubmitPostdatedSepaSingleRemitt(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse SEPASingRemittPayeeAcct(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse CancelPostdatedSEPASingRemitt(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse CancelSEPAStandingOrder(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse CancelPostdatedSEPASingDirDeb(ISinglePostingRequest request, out string message) => throw NoBank();

        public IMultiTransactionsResponse CancelPostdatedSEPAMultiRemitt(IMultiTransactionsRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse CancelPostdatedSEPAB2BSingDirDeb(ISinglePostingRequest request, out string message) => throw NoBank();

        public IMultiTransactionsResponse CancelPostdatedSEPAMultiDirDeb(IMultiTransactionsRequest request, out string message) => throw NoBank();

        public IMultiTransactionsResponse CancelPostdatedSEPAB2BMultiDirDeb(IMultiTransactionsRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse SepaPostdatedSingleDirDeb(ISinglePostingRequest request, out string message) => throw NoBank();

        public IOutstandingOrdersResponse OutstandingPostdatedSepaSingRemitt(IOutstandingOrdersRequest request, out string message) => throw NoBank();

        public IOutstandingOrdersResponse AllSEPAStandingOrders(IOutstandingOrdersRequest request, out string message) => throw NoBank();

        public IOutstandingOrdersResponse OutstandingPostdatedSEPASingDirDeb(IOutstandingOrdersRequest request, out string message) => throw NoBank();

        public IOutstandingOrdersResponse OutstandingPostdatedSEPAB2BSingDirDeb(IOutstandingOrdersRequest request, out string message) => throw NoBank();

        public IOutstandingOrdersResponse OutstandingPostdatedSEPAMultiDirDeb(IOutstandingOrdersRequest request, out string message) => throw NoBank();

        public IOutstandingOrdersResponse OutstandingPostdatedSEPAB2BMultiDirDeb(IOutstandingOrdersRequest request, out string message) => throw NoBank();

        public IOutstandingOrdersResponse OutstandingPostdatedSEPAMultiRemitt(IOutstandingOrdersRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse SubmitSEPADirDebReject(ISinglePostingRequest request, out string message) => throw NoBank();

        public IOutstandingOrdersResponse SEPADirDebList(IOutstandingOrdersRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse SetupSEPAStandingOrder(ISinglePostingRequest request, out string message) => throw NoBank();

        public IMultiTransactionsResponse SEPAMultiRemitt(IMultiTransactionsRequest request, out string message) => throw NoBank();

        public IMultiTransactionsResponse SubmitPostdatedSEPAMultiRemitt(IMultiTransactionsRequest request, out string message) => throw NoBank();

        public IMultiTransactionsResponse SubmitPostdatedSEPAMultiDirDeb(IMultiTransactionsRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse ModifySEPAStandingOrder(ISinglePostingRequest request, out string message) => throw NoBank();

        public ISinglePostingResponse ModifyPostdatedSEPASingRemitt(ISinglePostingRequest request, out string message) => throw NoBank();

        public IExistentPayeeAcctResponse ExistentPayeeAcct(IExistentPayeeAcctRequest request, out string message) => throw NoBank();

        public IGetExchangeRateResponse GetExchangeRate(string CurrencyFrom, string CurrencyTo, int Days) => throw NoBank();

        public IGetSecurityPricesResponse GetSecurityPrices(IGetSecurityPricesRequest request, string Username, string Password) => throw NoBank();

        #endregion

        #region Übrige Aufrufe

        public IContact GetContactByBlob(string blob) => null;

        public bool RegisterCallback(ILTCallback handler) => false;

        public void UnRegisterCallback() { }

        public IGeldkarteContent GetContentGeldkarte() => null;

        public void ChipcardReaderSetup() { }

        public void SetFeature(string key, object value) { }

        public void SetProperties(string key, object value) { }

        public void SetStickPath(string sPath) { }

        public DateTime GetSignDate() => default(DateTime);

        public IContact[] ExecuteTechDbConversion() => null;

        public IContact GetTechDbContact(IAccount accountData) => null;

        public string CreateBlobFromBookings(string[] _stringList, DateTime _grenztag, int methode) => null;

        public int CompareContacts(IContact first, IContact second) => -1;

        public bool EqualContactContent(IContact first, IContact second) => false;

        public ISecurityFunction[] GetAvailableTanMethodsExt(IContact contact, IAccount account) => null;

        public IContact SetActiveTanMethod(IContact contact, IAccount account, string sTanMethode) => null;

        public string GetActiveTanMethod(IContact contact, IAccount account) => null;

        public ICustomDictionary GetTextschluessel(string Segment) => null;

        public bool RemoveAccountById(int id) => false;

        public int VerifyLetsTrade(bool wait) => -1;

        public ICustomDictionary GetComponentVersions() => null;

        public ILoadPrepaidCellPhoneParameter PrepaidLoadTransactionParameters(IContact contact, IAccount account) => null;

        public int CheckKontoNr(string BLZ, string KontoNr) => -1;

        public ICheckIbanBicResponse CheckSepaBankAccountConnection(string IBAN, string BIC) => null;

        public string RetrieveBankname(string bic) => null;

        public bool ValidateCreditorId(string creditorId, out string message) { message = null; return false; }

        public IRetrieveBicForIbanResponse RetrieveBicForIban(string iban) => null;

        public void ResetSecurityStore() { }

        public bool AddTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, ISafeContentTanList tan_list) => false;

        public bool ChangeTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId, ISafeContentTanList tan_list) => false;

        public ISafeContent GetContent() => null;

        public int Open(string path, string password) => -1;

        public int Save() => -1;

        public int SaveAs(string path, string password) => -1;

        public bool IsOpen() => false;

        public void Generate() { }

        public void Close() { }

        public int ChangePassword(string path, string passwordOld, string passwordNew) => -1;

        public bool AddAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string pin, bool doOverride) => false;

        public bool AddTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId, string Value) => false;

        public bool RemoveAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic) => false;

        public bool RemoveTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId) => false;

        public bool ConsumeTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId) => false;

        public bool ChangeTanListFlag(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId, int TanListFlag) => false;

        public bool ChangeTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId, string Value) => false;

        public bool RemoveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId) => false;

        public bool SetActiveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId) => false;

        public bool ChangePin(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string pin) => false;

        public bool IsAccountAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic) => false;

        public string GetPin(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic) => null;

        public bool IsPinAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic) => false;

        public bool ChangeAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string account_name_new, string account_number_new, string bank_code_new, string currency_new, int account_type_new, string iban_new, string bic_new) => false;

        public bool ChangeSharedId(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int SharedId) => false;

        public int GetActiveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic) => -1;

        public IAccountMovementsResponse DeserializeAccountMovementsResponse(string serializedMovements) => null;

        public IAccountMovementsResponse ReadCamt(string filename) => null;

        public IAccountMovementsResponse ReadMT940(string filename) => null;

        public ISepaImportResponse ImportSepa(string xmlPath, out string sMessage) { sMessage = null; return null; }

        public void EnableLog() { }

        public void DisableLog() { }

        public void SetLogPath(string path) { }

        public void SetLogLevelExtended(LogLevelExtended logLevelExtended) { }

        public LogLevelExtended GetLogLevelExtended() => default(LogLevelExtended);

        public IAccount CreateAccount() => null;

        public IAccountBalanceRequest CreateAccountBalanceRequest() => null;

        public IExistentPayeeAcctRequest CreateExistentPayeeAcctRequest() => null;

        public IMultiTransactionsRequest CreateMultiTransactionRequest() => null;

        public IOutstandingOrdersRequest CreateOutstandingOrdersRequest() => null;

        public IPosting CreatePosting() => null;

        public ISinglePostingRequest CreateSinglePostingRequest() => null;

        public IAmount CreateAmount() => null;

        public IPortfListRequest CreatePortfListRequest() => null;

        public IPinTanMethodsRequest CreatePinTanMethodsRequest() => null;

        public ILoadPrepaidCellPhoneRequest CreateLoadPrepaidCellPhoneRequest() => null;

        public IAcctStatementRequest CreateAcctStatementRequest() => null;

        public ICustomDictionary CreateCustomDictionary() => null;

        public ICustMsgRequest CreateCustMsgRequest() => null;

        public ISecurityPriceRequestItem CreateSecurityPriceRequestItem() => null;

        public IGetSecurityPricesRequest CreateGetSecurityPricesRequest() => null;

        public IContactSetupGuideRequest CreateContactSetupGuideRequest() => null;

        public IContactAdmin2 CreateContactAdmin() => null;

        IContactAdmin IGlobalAdapterInterface.CreateContactAdmin() => CreateContactAdmin();

        public void Dispose() { }

        #endregion
    }

    internal sealed class CatalogEntry : MarshalByRefObject, IAccessType, IAccountType
    {
        public CatalogEntry(int id) { ID = id; }

        public override object InitializeLifetimeService() => null;

        public int ID { get; }
    }

    // Katalog der Zugangsarten oder Kontotypen
    internal sealed class Catalog : MarshalByRefObject, IAccessTypeList, IAccountTypeList
    {
        private readonly int[] _ids;

        public Catalog(int[] ids) { _ids = ids; }

        public override object InitializeLifetimeService() => null;

        public int Count => _ids.Length;

        /// <summary>
        /// Each index access builds a new CatalogEntry. An index outside 0..Count-1 throws
        /// IndexOutOfRangeException from the array.
        /// </summary>
        IAccessType IAccessTypeList.this[int index] => new CatalogEntry(_ids[index]);

        IAccountType IAccountTypeList.this[int index] => new CatalogEntry(_ids[index]);

        public void Dispose() { }
    }

    internal sealed class QueryPinArgs : MarshalByRefObject, IQueryPinArgs
    {
        public override object InitializeLifetimeService() => null;
    }

    internal sealed class IbanAndBicResponse : MarshalByRefObject, IRetrieveIbanAndBicResponse
    {
        public override object InitializeLifetimeService() => null;

        public string BIC { get; set; } = string.Empty;
        public string IBAN { get; set; } = string.Empty;
        public int Status { get; set; }
        public bool Success { get; set; }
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

        public void Dispose() { }
    }
}
