/*
 * Implements the banking global-adapter interfaces without carrying out any of their operations:
 * each member ignores its arguments and answers with a fixed value, such as null, false, -1, an
 * empty string, a freshly constructed placeholder object or a default. Many operation methods
 * first call OnShowWarning, which raises the ShowWarning event so a WPF front end can react, and
 * then return their fixed result. Where a method has a message out parameter, it sets it to
 * "Error" in most members and to an empty string in the final group. The class keeps no state of
 * its own besides event subscriptions, so the order of calls does not matter and disposal releases
 * nothing.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using LT5Banking.Callback;
using LT5Banking.Interface.GlobalAdapter;
using LT5Banking.Logging;
using LT5Banking.Request;
using LT5Banking.Response;
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types;

namespace Rendazo.MeinGeld.LetsTrade.Contracts {
	/// <summary>
	/// Every interface member is answered locally with a constant, so callers get a usable adapter
	/// object whose results all read as "nothing available" or "failed". The CreateContactAdmin
	/// member is also implemented explicitly for IGlobalAdapterInterface further down.
	/// </summary>
	public class ErrorAdapter : IGlobalAdapterInterface9, IDisposable {
		#region Events
		/// <summary>
		/// Raised with EventArgs.Empty by OnShowWarning. Subscribers learn only that some operation
		/// was refused, not which one, because the sender is this adapter and the arguments carry
		/// no data.
		/// </summary>
		public event EventHandler<EventArgs> ShowWarning;
		#endregion

		#region IDisposable

		/// <summary>
		/// Follows the usual dispose pattern by delegating to Dispose(true). Because Dispose(bool)
		/// is empty, calling Dispose more than once has no further effect.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion


		#region IGlobalAdapterInterface6

		/// <summary>
		/// Chooses how to raise ShowWarning depending on the calling thread. With no WPF
		/// Application, or when already on the dispatcher thread, handlers run synchronously before
		/// the caller's method returns. From any other thread the call is queued and returns at
		/// once, so the operation can hand back its failure value before any handler has run.
		/// </summary>
		private void OnShowWarning() {
			// Application.Current is null outside a running WPF application, for example in a
			// console host or a test. The null-conditional check lets the warning still fire on
			// the caller's thread in that case.
			if (Application.Current?.Dispatcher != null) {
				if (Application.Current.Dispatcher.CheckAccess()) {
					ShowWarning?.Invoke(this, EventArgs.Empty);
				} else {
					// The lambda reads ShowWarning when the dispatcher executes it, not when it is
					// queued. A handler removed in between is therefore not called, and if no
					// handlers remain by then, nothing happens.
					Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => ShowWarning?.Invoke(this, EventArgs.Empty)));
				}
			} else {
				ShowWarning?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Override point for subclasses that own resources. Here it is called only from Dispose()
		/// with disposing set to true, and it does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
		}

		/// <summary>
		/// Unlike most operations, this returns a new ContactSetupResponseImpl rather than null. A
		/// null check on the result therefore does not reveal failure; only the "Error" message and
		/// the raised warning do.
		/// </summary>
		public LT5Banking.Response.IContactSetupResponse AccountSetup1(LT5Banking.Interface.IContactSetupRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return new ContactSetupResponseImpl();
		}

		/// <summary>
		/// Like AccountSetup1, it returns a new non-null ContactImpl, so failure shows only through
		/// the message and the warning.
		/// </summary>
		public LT5Banking.Interface.IContact AccountSetup2(LT5Banking.Interface.IContactSetupRequest accessType, out string message) {
			OnShowWarning();
			message = "Error";
			return new ContactImpl();
		}

		/// <summary>
		/// Logging switches do nothing and raise no warning.
		/// </summary>
		public void EnableLog() {
		}

		public void DisableLog() {
		}

		/// <summary>
		/// Raises the warning but keeps no path, so later logging is unaffected by the value
		/// passed.
		/// </summary>
		public void SetLogPath(string path) {
			OnShowWarning();
		}

		/// <summary>
		/// Returns a fresh AccountImpl on each call without raising a warning. Instances are never
		/// shared between calls.
		/// </summary>
		public LT5Banking.Interface.IAccount CreateAccount() {
			return new AccountImpl();
		}

		/// <summary>
		/// The blob is ignored, and a new ContactImpl is returned whatever its content, including
		/// null.
		/// </summary>
		public LT5Banking.Interface.IContact GetContactByBlob(string blob) {
			return new ContactImpl();
		}

		/// <summary>
		/// The Create*Request factories here return null and raise no warning. A caller that sets
		/// properties on the returned request without a null check will get a
		/// NullReferenceException.
		/// </summary>
		public LT5Banking.Interface.IContactSetupRequest CreateContactSetupRequest() {
			return null;
		}

		public IAccountBalanceRequest CreateAccountBalanceRequest() {
			return null;
		}

		public IExistentPayeeAcctRequest CreateExistentPayeeAcctRequest() {
			return null;
		}

		public IAccountMovementsRequest CreateAccountMovementsRequest() {
			return null;
		}

		public IMultiTransactionsRequest CreateMultiTransactionRequest() {
			return null;
		}

		public IOutstandingOrdersRequest CreateOutstandingOrdersRequest() {
			return null;
		}

		/// <summary>
		/// Posting, amount, dictionary and price-item factories follow the same rule and return
		/// null.
		/// </summary>
		public LT5Banking.Interface.IPosting CreatePosting() {
			return null;
		}

		public ISinglePostingRequest CreateSinglePostingRequest() {
			return null;
		}

		public LT5Banking.Interface.IAmount CreateAmount() {
			return null;
		}

		public IPortfListRequest CreatePortfListRequest() {
			return null;
		}

		public IPinTanMethodsRequest CreatePinTanMethodsRequest() {
			return null;
		}

		public ILoadPrepaidCellPhoneRequest CreateLoadPrepaidCellPhoneRequest() {
			return null;
		}

		public IAcctStatementRequest CreateAcctStatementRequest() {
			return null;
		}

		public IFixedtermDepositInventoryRequest CreateFixedtermDepositInventoryRequest() {
			return null;
		}

		public LT5Banking.Interface.ICustomDictionary CreateCustomDictionary() {
			return null;
		}

		public ICustMsgRequest CreateCustMsgRequest() {
			return null;
		}

		public LT5Banking.Interface.ISecurityPriceRequestItem CreateSecurityPriceRequestItem() {
			return null;
		}

		public IGetSecurityPricesRequest CreateGetSecurityPricesRequest() {
			return null;
		}

		/// <summary>
		/// Returns the IContactAdmin2-typed result; the explicit
		/// IGlobalAdapterInterface.CreateContactAdmin forwards here, so both return null.
		/// </summary>
		public LT5Banking.Interface.IContactAdmin2 CreateContactAdmin() {
			return null;
		}

		/// <summary>
		/// The IBooking overload returns null. A second overload taking IPosting appears in the
		/// IGlobalAdapterInterface8 region and also returns null.
		/// </summary>
		public string GetNameByPurpose(LT5Banking.Interface.IBooking booking) {
			return null;
		}

		/// <summary>
		/// Returns null rather than an empty dictionary, so callers enumerating the result must
		/// check for null first.
		/// </summary>
		public LT5Banking.Interface.ICustomDictionary GetComponentVersions() {
			return null;
		}

		/// <summary>
		/// Returns false for any plugin path without raising a warning, so a caller checking the
		/// result of Init sees the failure without any UI notification.
		/// </summary>
		public bool Init(string pluginPath) {
			return false;
		}

		public IRetrieveBicForIbanResponse RetrieveBicForIban(string iban) {
			return null;
		}

		/// <summary>
		/// Unlike AccountSetup1 and AccountSetup2, this setup call returns null in addition to the
		/// warning and the "Error" message.
		/// </summary>
		public IContactSetupGuideResponse ContactSetupGuide(IContactSetupGuideRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// This is the only Create*Request factory that raises ShowWarning before returning null.
		/// </summary>
		public IContactSetupGuideRequest CreateContactSetupGuideRequest() {
			OnShowWarning();
			return null;
		}

		/// <summary>
		/// Explicit implementation needed because the public CreateContactAdmin returns
		/// IContactAdmin2, while this interface member expects IContactAdmin. It forwards to the
		/// public method, so the null result is the same either way.
		/// </summary>
		LT5Banking.Interface.IContactAdmin LT5Banking.Interface.IGlobalAdapterInterface.CreateContactAdmin() {
			return CreateContactAdmin();
		}

		public IChangeContactRequest CreateChangeContactRequest() {
			return null;
		}

		public LT5Banking.Interface.IBooking CreateBooking() {
			return null;
		}

		/// <summary>
		/// The handler is not stored and false is returned. UnRegisterCallback and Testcallback
		/// below accordingly have nothing to act on.
		/// </summary>
		public bool RegisterCallback(ILTCallback handler) {
			return false;
		}

		public void UnRegisterCallback() {
		}

		public void Testcallback() {
		}

		#endregion

		#region IGlobalAdapterInterface5

		/// <summary>
		/// Returns a new LTAccountInfoListImpl rather than null, while TransactionAvailable below
		/// reports false for every transaction and GetTransactionParameter returns null.
		/// </summary>
		public LT5Banking.Interface.ILTAccountInfoList AvailableTransactions(LT5Banking.Interface.IAccount account) {
			return new LTAccountInfoListImpl();
		}

		public string GetTransactionParameter(LT5Banking.Interface.IAccount account, string transaction, string Parameter) {
			return null;
		}

		public bool TransactionAvailable(LT5Banking.Interface.IAccount account, string transaction) {
			return false;
		}

		#endregion

		#region IGlobalAdapterInterface

		/// <summary>
		/// Returns null without a warning, unlike the transaction methods that follow it.
		/// </summary>
		public LT5Banking.Response.ILoadPrepaidCellPhoneParameter PrepaidLoadTransactionParameters(LT5Banking.Interface.IContact contact, LT5Banking.Interface.IAccount account) {
			return null;
		}

		/// <summary>
		/// Sets the pattern for the transaction methods in this region: raise ShowWarning, set
		/// message to "Error" and return null. The warning is raised before message is assigned.
		/// When queued on the dispatcher, handlers may run after the caller has already read the
		/// message and the null response.
		/// </summary>
		public LT5Banking.Response.IAccountBalanceResponse AccountBalance(IAccountBalanceRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IAccountMovementsResponse AccountMovementsSpecifiedPeriod(IAccountMovementsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// Every single-posting variant (SEPA, international, postdated, standing order, direct
		/// debit) uses the same warning, "Error" and null pattern, whatever the request contains,
		/// including a null request.
		/// </summary>
		public LT5Banking.Response.ISinglePostingResponse SingleRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IOutstandingOrdersResponse OutstandingPostdatedSingRemitt(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IMultiTransactionsResponse MultiRemitt(IMultiTransactionsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse InternationalRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse SubmitPostdatedSingRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse EuroSTPPaymt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse EUStandRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse ModifyPostdatedSingRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse CancelPostdatedSingRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse InternationalRemittNonNotify(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// The prepaid top-up request is neither inspected nor forwarded; the result is the same
		/// warning, "Error" and null.
		/// </summary>
		public LT5Banking.Response.ILoadPrepaidCellPhoneResponse PrepaidLoad(ILoadPrepaidCellPhoneRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse SingDirDeb(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IMultiTransactionsResponse MultiDirDeb(IMultiTransactionsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse SetupStandingOrder(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse ModifyStandingOrder(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IOutstandingOrdersResponse AllStandingOrders(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IOutstandingOrdersResponse OrderOverview(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse CancelStandingOrder(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IPortfListResponse PortfList(IPortfListRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// The TAN-list and PIN management calls below all reject with the warning and "Error",
		/// whichever IPinTanMethodsRequest is passed.
		/// </summary>
		public LT5Banking.Response.IPinTanMethodsResponse TANListDisplay(IPinTanMethodsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IPinTanMethodsResponse TANListEnable(IPinTanMethodsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IPinTanMethodsResponse TANListBlock(IPinTanMethodsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IPinTanMethodsResponse TANList(IPinTanMethodsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IPinTanMethodsResponse BlockPIN(IPinTanMethodsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IPinTanMethodsResponse ChangePIN(IPinTanMethodsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// Takes a single-posting request but returns an account-details response type, which is
		/// null here.
		/// </summary>
		public LT5Banking.Response.IAcctDetailsResponse AcctDetails(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse CustMsg(ICustMsgRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse Reclassification(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// The three statement formats and the statement list all return null with "Error". No file
		/// or PDF is produced.
		/// </summary>
		public LT5Banking.Response.IAcctStatementResponses AcctStatement(IAcctStatementRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IAcctStatementResponses AcctStatementPDF(IAcctStatementRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IAcctStatementResponses AcctStatementCamt(IAcctStatementRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IAcctStatementListResponse AcctStatementList(IAcctStatementRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse SepaSingleRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// Returns the instant-payment response type ISinglePostingInstantResponse, which is null
		/// here, after the usual warning and "Error" message.
		/// </summary>
		public ISinglePostingInstantResponse SepaSingleRemittInstant(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// The timeout value is discarded, but a warning is still raised. The two other PayPal
		/// SetOption methods further down raise none.
		/// </summary>
		public void SetOption_RequestPayPalAPITimeout(int value) {
			OnShowWarning();
		}

		public LT5Banking.Response.ISinglePostingResponse SepaUrgentPaymtSingRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse SubmitPostdatedSepaSingleRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse SEPASingRemittPayeeAcct(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse CancelPostdatedSEPASingRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse CancelSEPAStandingOrder(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse CancelPostdatedSEPASingDirDeb(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// Multi-transaction cancellations return IMultiTransactionsResponse, which is null here,
		/// after the same warning and "Error" message.
		/// </summary>
		public LT5Banking.Response.IMultiTransactionsResponse CancelPostdatedSEPAMultiRemitt(IMultiTransactionsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse CancelPostdatedSEPAB2BSingDirDeb(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IMultiTransactionsResponse CancelPostdatedSEPAMultiDirDeb(IMultiTransactionsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IMultiTransactionsResponse CancelPostdatedSEPAB2BMultiDirDeb(IMultiTransactionsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse SepaPostdatedSingleDirDeb(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// The outstanding-order listings return null, not an empty response, so callers
		/// enumerating orders must check for null.
		/// </summary>
		public LT5Banking.Response.IOutstandingOrdersResponse OutstandingPostdatedSepaSingRemitt(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IOutstandingOrdersResponse AllSEPAStandingOrders(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IOutstandingOrdersResponse OutstandingPostdatedSEPASingDirDeb(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IOutstandingOrdersResponse OutstandingPostdatedSEPAB2BSingDirDeb(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IOutstandingOrdersResponse OutstandingPostdatedSEPAMultiDirDeb(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IOutstandingOrdersResponse OutstandingPostdatedSEPAB2BMultiDirDeb(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IOutstandingOrdersResponse OutstandingPostdatedSEPAMultiRemitt(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse SubmitSEPADirDebReject(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IOutstandingOrdersResponse SEPADirDebList(IOutstandingOrdersRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse SetupSEPAStandingOrder(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IMultiTransactionsResponse SEPAMultiRemitt(IMultiTransactionsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IMultiTransactionsResponse SubmitPostdatedSEPAMultiRemitt(IMultiTransactionsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IMultiTransactionsResponse SubmitPostdatedSEPAMultiDirDeb(IMultiTransactionsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse ModifySEPAStandingOrder(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.ISinglePostingResponse ModifyPostdatedSEPASingRemitt(ISinglePostingRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IExistentPayeeAcctResponse ExistentPayeeAcct(IExistentPayeeAcctRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// Returns null instead of the contact passed in, so a caller that assigns the result back
		/// to its contact variable ends up holding null.
		/// </summary>
		public LT5Banking.Interface.IContact Synchronize(LT5Banking.Interface.IContact account, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// The PayPal movement details request is not read; the result is the same warning, "Error"
		/// and null.
		/// </summary>
		public LT5Banking.Response.IAccountMovementsResponse PayPalAccountMovementsDetails(LT5Banking.Request.IPayPalAccountMovementsDetailsRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		public LT5Banking.Response.IFixedtermDepositInventoryResponse FixedtermDepositInventory(LT5Banking.Request.IFixedtermDepositInventoryRequest request, out string message) {
			OnShowWarning();
			message = "Error";
			return null;
		}

		/// <summary>
		/// Geldkarte content is null and raises no warning.
		/// </summary>
		public LT5Banking.Response.IGeldkarteContent GetContentGeldkarte() {
			return null;
		}

		/// <summary>
		/// No reader setup happens, and the chipcard queries that follow report false for any bank
		/// code.
		/// </summary>
		public void ChipcardReaderSetup() {
		}

		public bool ChipcardAvailable() {
			return false;
		}

		public bool ChipcardForBankCodeAvailable(string bankcode) {
			return false;
		}

		/// <summary>
		/// The ID and person are not used or sent anywhere, and null is returned.
		/// </summary>
		public string SendExtendedErrorReport(string ID, IPerson Person) {
			return null;
		}

		/// <summary>
		/// Feature, property and stick-path setters discard their values, so nothing set here can
		/// be read back.
		/// </summary>
		public void SetFeature(string key, object value) {
		}

		public void SetProperties(string key, object value) {
		}

		public void SetStickPath(string sPath) {
		}

		/// <summary>
		/// DateTime is a value type, so DateTime.MinValue is returned in place of null. Callers can
		/// compare against DateTime.MinValue to detect that no sign date exists.
		/// </summary>
		public DateTime GetSignDate() {
			return DateTime.MinValue;
		}

		/// <summary>
		/// These two PayPal options are discarded silently, unlike
		/// SetOption_RequestPayPalAPITimeout, which warns.
		/// </summary>
		public void SetOption_RequestPayPalAPIDetails(bool value) {
		}

		public void SetOption_RequestPayPalAPISandBox(bool value) {
		}

		/// <summary>
		/// Raises the warning but initialises nothing.
		/// </summary>
		public void InitContactStore() {
			OnShowWarning();
		}

		/// <summary>
		/// Booking strings, the cut-off date and the method number are ignored, and null is
		/// returned.
		/// </summary>
		public string CreateBlobFromBookings(string[] _stringList, DateTime _grenztag, int methode) {
			return null;
		}

		#endregion

		#region IGlobalAdapterInterface7


		/// <summary>
		/// Returns -1 for every pair of arguments, whatever their order or content, including a
		/// contact compared with itself or null arguments.
		/// </summary>
		public int CompareContacts(LT5Banking.Interface.IContact first, LT5Banking.Interface.IContact second) {
			return -1;
		}

		/// <summary>
		/// Reports false even when both arguments are the same instance.
		/// </summary>
		public bool EqualContactContent(LT5Banking.Interface.IContact first, LT5Banking.Interface.IContact second) {
			return false;
		}

		/// <summary>
		/// The serialized text is not parsed; a warning is raised and null is returned.
		/// </summary>
		public LT5Banking.Response.IAccountMovementsResponse DeserializeAccountMovementsResponse(string serializedMovements) {
			OnShowWarning();
			return null;
		}

		/// <summary>
		/// The file named by filename is not opened. ReadMT940 below behaves the same way.
		/// </summary>
		public LT5Banking.Response.IAccountMovementsResponse ReadCamt(string filename) {
			OnShowWarning();
			return null;
		}

		public LT5Banking.Response.IAccountMovementsResponse ReadMT940(string filename) {
			OnShowWarning();
			return null;
		}

		/// <summary>
		/// The out parameter here is named sMessage but follows the same "Error" convention as the
		/// other message outputs.
		/// </summary>
		public LT5Banking.Response.ISepaImportResponse ImportSepa(string xmlPath, out string sMessage) {
			OnShowWarning();
			sMessage = "Error";
			return null;
		}
		#endregion

		#region IGlobalAdapterInterface8
		/// <summary>
		/// Bank-code and account-number validation returns -1 for any input and raises no warning.
		/// CheckBIC and CheckIBAN below do the same.
		/// </summary>
		public int CheckKontoNr(string BLZ, string KontoNr) {
			return -1;
		}

		/// <summary>
		/// Sets the error message to "Error" and returns -1 for any company and card number.
		/// </summary>
		public int CheckCreditCard(string Company, string CreditCardNumber, out string Errormessage) {
			Errormessage = "Error";
			return -1;
		}

		/// <summary>
		/// Returns false for any purpose text.
		/// </summary>
		public bool CheckBZUePruefziffer(string Verwendungszweck) {
			return false;
		}

		public int CheckBIC(string BIC) {
			return -1;
		}

		public int CheckIBAN(string IBAN) {
			return -1;
		}

		/// <summary>
		/// The combined IBAN/BIC check and the IBAN/BIC retrieval below return null response
		/// objects, so callers must check for null before reading any result field.
		/// </summary>
		public ICheckIbanBicResponse CheckSepaBankAccountConnection(string IBAN, string BIC) {
			return null;
		}

		public IRetrieveIbanAndBicResponse RetrieveIbanAndBic(string sBankCode, string sAccountNumber) {
			return null;
		}

		public string RetrieveBicForBankCode(string sBankCode) {
			return null;
		}

		public string RetrieveBankname(string bic) {
			return null;
		}

		/// <summary>
		/// Returns false with "Error" for any creditor ID, including null.
		/// </summary>
		public bool ValidateCreditorId(string creditorId, out string message) {
			message = "Error";
			return false;
		}

		/// <summary>
		/// Both TAN-method lookups return null arrays, not empty ones, so a foreach over the result
		/// without a null check throws.
		/// </summary>
		public string[] GetAvailableTanMethods(LT5Banking.Interface.IContact contact, LT5Banking.Interface.IAccount account) {
			return null;
		}

		public ISecurityFunction[] GetAvailableTanMethodsExt(LT5Banking.Interface.IContact contact, LT5Banking.Interface.IAccount account) {
			return null;
		}

		/// <summary>
		/// Returns null instead of an updated contact. The TAN method name is not recorded, so
		/// GetActiveTanMethod is unaffected.
		/// </summary>
		public LT5Banking.Interface.IContact SetActiveTanMethod(LT5Banking.Interface.IContact contact, LT5Banking.Interface.IAccount account, string sTanMethode) {
			return null;
		}

		/// <summary>
		/// Returns string.Empty rather than null, unlike the neighbouring lookups, so string
		/// operations on the result do not throw.
		/// </summary>
		public string GetActiveTanMethod(LT5Banking.Interface.IContact contact, LT5Banking.Interface.IAccount account) {
			return string.Empty;
		}

		public LT5Banking.Interface.ICustomDictionary GetTextschluessel(string Segment) {
			return null;
		}

		/// <summary>
		/// Bonus-card and payment-service lists are null arrays.
		/// </summary>
		public IAvailableBank[] GetBonusCardsList() {
			return null;
		}

		public IAvailableBank[] GetPaymentServiceList() {
			return null;
		}

		/// <summary>
		/// The contact and request are not changed, and null is returned instead of a response.
		/// </summary>
		public IBaseResponse ChangeContact(LT5Banking.Interface.IContact contact, IChangeContactRequest request) {
			return null;
		}

		/// <summary>
		/// IPosting overload of GetNameByPurpose; it returns null just like the IBooking overload.
		/// </summary>
		public string GetNameByPurpose(LT5Banking.Interface.IPosting booking) {
			return null;
		}

		/// <summary>
		/// The window handle is not used and no dialog is shown. The new-contact wizard below
		/// behaves the same way.
		/// </summary>
		public LT5Banking.Interface.IContact ShowAdministrator(LT5Banking.Interface.IContact contact, IntPtr hWnd) {
			return null;
		}

		public LT5Banking.Interface.IContact ShowNewContactWizardWithDialogResultOk(IntPtr hWnd, string bankcode) {
			return null;
		}

		/// <summary>
		/// Both GetExchangeRate overloads, by currency pair or by dictionary, return null for any
		/// number of days.
		/// </summary>
		public IGetExchangeRateResponse GetExchangeRate(string CurrencyFrom, string CurrencyTo, int Days) {
			return null;
		}

		public IGetExchangeRateResponse GetExchangeRate(LT5Banking.Interface.ICustomDictionary Currencies, int Days) {
			return null;
		}

		/// <summary>
		/// Username and password are accepted but never stored or used.
		/// </summary>
		public IGetSecurityPricesResponse GetSecurityPrices(IGetSecurityPricesRequest request, string Username, string Password) {
			return null;
		}
		#endregion

		#region IGlobalAdapterInterface3

		/// <summary>
		/// Nothing is reset.
		/// </summary>
		public void ResetSecurityStore() {
		}

		#endregion

		#region IGlobalAdapterInterface2

		/// <summary>
		/// The security-store members below identify an entry by name, number, bank code, currency,
		/// type, IBAN and BIC. None of them reads or writes any store: the bool-returning members
		/// return false, and the others return null or -1.
		/// </summary>
		public bool AddTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, LT5Banking.Interface.ISafeContentTanList tan_list) {
			return false;
		}

		public bool ChangeTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId, LT5Banking.Interface.ISafeContentTanList tan_list) {
			return false;
		}

		public LT5Banking.Interface.ISafeContent GetContent() {
			return null;
		}

		/// <summary>
		/// Opening raises the warning and returns -1 without touching the path or password. IsOpen
		/// below therefore reports false.
		/// </summary>
		public int Open(string path, string password) {
			OnShowWarning();
			return -1;
		}

		/// <summary>
		/// Save and SaveAs return -1 whether or not Open was called.
		/// </summary>
		public int Save() {
			return -1;
		}

		public int SaveAs(string path, string password) {
			return -1;
		}

		public bool IsOpen() {
			return false;
		}

		public void Generate() {
		}

		/// <summary>
		/// Raises the warning even though no store was ever opened.
		/// </summary>
		public void Close() {
			OnShowWarning();
		}

		/// <summary>
		/// Remove and ChangePassword leave the file at path untouched and return -1.
		/// </summary>
		public int Remove(string path) {
			return -1;
		}

		public int ChangePassword(string path, string passwordOld, string passwordNew) {
			return -1;
		}

		/// <summary>
		/// The PIN and the doOverride flag are discarded, and the account is not added.
		/// </summary>
		public bool AddAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string pin, bool doOverride) {
			return false;
		}

		public bool AddTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId, string Value) {
			return false;
		}

		public bool RemoveAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic) {
			return false;
		}

		public bool RemoveTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId) {
			return false;
		}

		public bool ConsumeTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId) {
			return false;
		}

		public bool ChangeTanListFlag(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId, int TanListFlag) {
			return false;
		}

		public bool ChangeTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId, string Value) {
			return false;
		}

		public bool RemoveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId) {
			return false;
		}

		public bool SetActiveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId) {
			return false;
		}

		public bool ChangePin(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string pin) {
			return false;
		}

		public bool IsAccountAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic) {
			return false;
		}

		/// <summary>
		/// GetPin and GetTan return null for any entry, consistent with IsPinAvailable and
		/// IsTanAvailable reporting false.
		/// </summary>
		public string GetPin(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic) {
			return null;
		}

		public bool IsPinAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic) {
			return false;
		}

		public string GetTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int tan_id, int tan_list_index) {
			return null;
		}

		public bool IsTanAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int tan_id, int tan_list_index) {
			return false;
		}

		public bool ChangeAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string account_name_new, string account_number_new, string bank_code_new, string currency_new, int account_type_new, string iban_new, string bic_new) {
			return false;
		}

		public bool ChangeSharedId(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int SharedId) {
			return false;
		}

		/// <summary>
		/// Returns -1 for any account.
		/// </summary>
		public int GetActiveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic) {
			return -1;
		}

		public bool RemoveAccountById(int id) {
			return false;
		}

		/// <summary>
		/// The blob counterparts of Save and Open return null or -1 without a warning, unlike Open.
		/// </summary>
		public string SaveBlob() {
			return null;
		}

		public string SaveBlobAs(string password) {
			return null;
		}

		public int OpenBlob(string blob, string password) {
			return -1;
		}

		#endregion

		#region IGlobalAdapterInterface4

		/// <summary>
		/// Bank codes are ignored and null is returned.
		/// </summary>
		public LT5Banking.Response.IUpdateInformation GetLtUpdateInfos(string[] banken) {
			return null;
		}

		/// <summary>
		/// Returns -1 right away, whether wait is true or false.
		/// </summary>
		public int VerifyLetsTrade(bool wait) {
			return -1;
		}

		/// <summary>
		/// Expression-bodied properties, so every read returns null and nothing is cached.
		/// </summary>
		public LT5Banking.Interface.IAccountTypeList AccountTypes => null;

		public LT5Banking.Interface.IAccessTypeList AccessTypes => null;

		public string Version => null;

		/// <summary>
		/// Returns a null array, not an empty one.
		/// </summary>
		public LT5Banking.Interface.IContact[] ExecuteTechDbConversion() {
			return null;
		}

		#endregion

		#region IGlobalAdapterInterface9

		/// <summary>
		/// Returns null for any account data.
		/// </summary>
		public LT5Banking.Interface.IContact GetTechDbContact(LT5Banking.Interface.IAccount accountData) {
			return null;
		}

		#endregion


		#region Events from IGlobalAdapterInterface2

        public event LT5Banking.Interface.QueryPinDelegate QueryPin;

        public event LT5Banking.Interface.LoadTechDbDelegate LoadTechDB;

        public event LT5Banking.Interface.QueryTanDelegate QueryTan;

        public event LT5Banking.Interface.QueryChipcardDelegate QueryChipcard;

        public event LT5Banking.Interface.QueryKeyFileDelegate QueryKeyFile;

        public event LT5Banking.Interface.QueryNewPinDelegate QueryNewPin;

        public event LT5Banking.Interface.QueryAnswerDelegate QueryAnswer;

        public event LT5Banking.Interface.QueryNewTanListDelegate NewTanList;

        public event LT5Banking.Interface.ProxyAuthentificationDelegate ProxyAuthentification;

        public event LT5Banking.Interface.ChipcardContactSetupDelegate ChipcardContactSetup;

        public event LT5Banking.Interface.QueryRedirectDelegate QueryRedirect;

        public event LT5Banking.Interface.QueryTanDelegateV2 QueryTanV2;

        #endregion
      	#region IGlobalAdapterInterface

        /// <summary>
        /// Like the earlier factories, returns null without a warning.
        /// </summary>
        public IReceiptAcknowledgmentRequest CreateReceiptAcknowledgmentRequest()
        {
            return null;
        }

        /// <summary>
        /// Unlike the earlier request methods, this raises no warning and sets message to an empty
        /// string instead of "Error". The null return is the only sign that no acknowledgment took
        /// place.
        /// </summary>
        public IBaseResponse ReceiptAcknowledgment(IReceiptAcknowledgmentRequest request, out string message)
        {
            message = "";
            return null;
        }

    /// <summary>
    /// The offline SEPA execution methods share this form: empty message, null
    /// IExecuteSepaOfflineResponse and no warning, for single and multi requests alike.
    /// </summary>
    public IExecuteSepaOfflineResponse ExecuteSepaSingRemittOffline(ISinglePostingRequest request, out string message)
    {
        message = "";
        return null;
    }

    public IExecuteSepaOfflineResponse ExecuteSepaPostdatedSingleRemittOffline(ISinglePostingRequest request, out string message)
    {
        message = "";
        return null;
    }

    public IExecuteSepaOfflineResponse ExecuteSepaPostdatedSingleDirDebOffline(ISinglePostingRequest request, out string message)
    {
        message = "";
        return null;
    }

    /// <summary>
    /// Multi-transaction offline variants take IMultiTransactionsRequest but behave exactly like
    /// the single-posting ones above.
    /// </summary>
    public IExecuteSepaOfflineResponse ExecuteSepaMultRemittOffline(IMultiTransactionsRequest request, out string message)
    {
        message = "";
        return null;
    }

    public IExecuteSepaOfflineResponse ExecuteSubmitPostdatedSepaMultRemittOffline(IMultiTransactionsRequest request, out string message)
    {
        message = "";
        return null;
    }

    public IExecuteSepaOfflineResponse ExecuteSubmitPostdatedSepaMultDirDebOffline(IMultiTransactionsRequest request, out string message)
    {
        message = "";
        return null;
    }

    /// <summary>
    /// The level is discarded, so GetLogLevelExtended does not reflect it.
    /// </summary>
    public void SetLogLevelExtended(LogLevelExtended logLevelExtended)
    {
    }

    /// <summary>
    /// Returns default(LogLevelExtended), the type's default value, regardless of any earlier
    /// SetLogLevelExtended call.
    /// </summary>
    public LogLevelExtended GetLogLevelExtended()
    {
        return default(LogLevelExtended);
    }

    #endregion
	}
}
