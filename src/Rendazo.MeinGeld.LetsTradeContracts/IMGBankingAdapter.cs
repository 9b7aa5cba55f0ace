/*
 * Contract for the online-banking transactions. Most members take a request object and return a
 * response, with a text message passed back through an out parameter. The request types are shared
 * across many operations: ISinglePostingRequest serves single transfers, standing orders and SEPA
 * single direct debits, IMultiTransactionsRequest serves the multi variants, and
 * IOutstandingOrdersRequest serves the listings. The method called, not the request type, picks
 * the operation. A few members break this pattern and are noted where they appear.
 */
using LT5Banking.Interface;
using LT5Banking.Request;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    /// <summary>
    /// Onlinebanking-Transaktionen von LetsTrade
    /// </summary>
    public interface IMGBankingAdapter
    {
        IContactSetupGuideResponse ContactSetupGuide(IContactSetupGuideRequest request, out string message);

        /// <summary>
        /// Keyed by an account and two plain strings, the transaction name and the parameter name.
        /// There is no out message, so the string result is the only feedback.
        /// </summary>
        string GetTransactionParameter(IAccount account, string transaction, string Parameter);

        /// <summary>
        /// Takes the same account and transaction-name pair as GetTransactionParameter, but answers
        /// only with a bool.
        /// </summary>
        bool TransactionAvailable(IAccount account, string transaction);

        /// <summary>
        /// No request object and no message; the returned parameter type matches the request that
        /// PrepaidLoad takes.
        /// </summary>
        ILoadPrepaidCellPhoneParameter PrepaidLoadTransactionParameters(IContact contact, IAccount account);

        /// <summary>
        /// Program calls this with a request that carries only an account IBAN.
        /// </summary>
        IAccountBalanceResponse AccountBalance(IAccountBalanceRequest request, out string message);

        /// <summary>
        /// Twelve members take ISinglePostingRequest and return ISinglePostingResponse, from
        /// SingleRemitt to ModifyPostdatedSEPASingRemitt. Any change to that pair of types affects
        /// all of them.
        /// </summary>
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

        /// <summary>
        /// BlockPIN and ChangePIN have identical signatures, so a request built for one can be
        /// passed to the other.
        /// </summary>
        IPinTanMethodsResponse BlockPIN(IPinTanMethodsRequest request, out string message);

        IPinTanMethodsResponse ChangePIN(IPinTanMethodsRequest request, out string message);

        /// <summary>
        /// Takes its own request type but returns the shared single-posting response.
        /// </summary>
        ISinglePostingResponse CustMsg(ICustMsgRequest request, out string message);

        ISinglePostingResponse Reclassification(ISinglePostingRequest request, out string message);

        /// <summary>
        /// Shares its request type with AcctStatementList; the two differ only in response type.
        /// </summary>
        IAcctStatementResponses AcctStatement(IAcctStatementRequest request, out string message);

        IAcctStatementListResponse AcctStatementList(IAcctStatementRequest request, out string message);

        ISinglePostingResponse SepaSingleRemitt(ISinglePostingRequest request, out string message);

        /// <summary>
        /// Same input as SepaSingleRemitt; only the response type differs.
        /// </summary>
        ISinglePostingInstantResponse SepaSingleRemittInstant(ISinglePostingRequest request, out string message);

        ISinglePostingResponse SubmitPostdatedSepaSingleRemitt(ISinglePostingRequest request, out string message);

        ISinglePostingResponse SEPASingRemittPayeeAcct(ISinglePostingRequest request, out string message);

        ISinglePostingResponse CancelPostdatedSEPASingRemitt(ISinglePostingRequest request, out string message);

        ISinglePostingResponse CancelSEPAStandingOrder(ISinglePostingRequest request, out string message);

        /// <summary>
        /// The single cancel variants take ISinglePostingRequest, and the multi variants take
        /// IMultiTransactionsRequest and return IMultiTransactionsResponse.
        /// </summary>
        ISinglePostingResponse CancelPostdatedSEPASingDirDeb(ISinglePostingRequest request, out string message);

        IMultiTransactionsResponse CancelPostdatedSEPAMultiRemitt(IMultiTransactionsRequest request, out string message);

        ISinglePostingResponse CancelPostdatedSEPAB2BSingDirDeb(ISinglePostingRequest request, out string message);

        IMultiTransactionsResponse CancelPostdatedSEPAMultiDirDeb(IMultiTransactionsRequest request, out string message);

        IMultiTransactionsResponse CancelPostdatedSEPAB2BMultiDirDeb(IMultiTransactionsRequest request, out string message);

        ISinglePostingResponse SepaPostdatedSingleDirDeb(ISinglePostingRequest request, out string message);

        /// <summary>
        /// Every Outstanding and All listing maps IOutstandingOrdersRequest to
        /// IOutstandingOrdersResponse.
        /// </summary>
        IOutstandingOrdersResponse OutstandingPostdatedSepaSingRemitt(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse AllSEPAStandingOrders(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSEPASingDirDeb(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSEPAB2BSingDirDeb(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSEPAMultiDirDeb(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSEPAB2BMultiDirDeb(IOutstandingOrdersRequest request, out string message);

        IOutstandingOrdersResponse OutstandingPostdatedSEPAMultiRemitt(IOutstandingOrdersRequest request, out string message);

        ISinglePostingResponse SubmitSEPADirDebReject(ISinglePostingRequest request, out string message);

        /// <summary>
        /// Also returns an outstanding-orders response, although its name does not say so.
        /// </summary>
        IOutstandingOrdersResponse SEPADirDebList(IOutstandingOrdersRequest request, out string message);

        ISinglePostingResponse SetupSEPAStandingOrder(ISinglePostingRequest request, out string message);

        IMultiTransactionsResponse SEPAMultiRemitt(IMultiTransactionsRequest request, out string message);

        IMultiTransactionsResponse SubmitPostdatedSEPAMultiRemitt(IMultiTransactionsRequest request, out string message);

        IMultiTransactionsResponse SubmitPostdatedSEPAMultiDirDeb(IMultiTransactionsRequest request, out string message);

        ISinglePostingResponse ModifySEPAStandingOrder(ISinglePostingRequest request, out string message);

        ISinglePostingResponse ModifyPostdatedSEPASingRemitt(ISinglePostingRequest request, out string message);

        IExistentPayeeAcctResponse ExistentPayeeAcct(IExistentPayeeAcctRequest request, out string message);

        /// <summary>
        /// The parameter is named account but is typed IContact, and an IContact comes back along
        /// with the message.
        /// </summary>
        IContact Synchronize(IContact account, out string message);

        /// <summary>
        /// Takes plain currency strings and a day count; there is no request object and no message.
        /// </summary>
        IGetExchangeRateResponse GetExchangeRate(string CurrencyFrom, string CurrencyTo, int Days);

        /// <summary>
        /// The credentials travel as separate strings next to the request, and no out message is
        /// returned.
        /// </summary>
        IGetSecurityPricesResponse GetSecurityPrices(IGetSecurityPricesRequest request, string Username, string Password);
    }
}
