/*
 * Parameterless factories, each returning an object typed by an LT5Banking interface: accounts,
 * amounts, postings, dictionaries, contact admin, and the request objects that the banking
 * adapter's methods take. Callers fill these objects and pass them back into the matching
 * IMGBankingAdapter method.
 */
using LT5Banking.Interface;
using LT5Banking.Request;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    /// <summary>
    /// Erzeugt die Objekte der Onlinebanking-Komponente
    /// </summary>
    public interface IMGFactoryAdapter
    {
        IAccount CreateAccount();

        IAccountBalanceRequest CreateAccountBalanceRequest();

        IExistentPayeeAcctRequest CreateExistentPayeeAcctRequest();

        IMultiTransactionsRequest CreateMultiTransactionRequest();

        IOutstandingOrdersRequest CreateOutstandingOrdersRequest();

        IPosting CreatePosting();

        /// <summary>
        /// Supplies the request type shared by the single-transfer, standing-order and single
        /// direct-debit members of IMGBankingAdapter.
        /// </summary>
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

        IContactAdmin2 CreateContactAdmin();

        IContactSetupGuideRequest CreateContactSetupGuideRequest();
    }
}
