/*
 * Wraps one banking-component adapter in a single remotable object that implements seven
 * application interfaces, and forwards most calls to the Adapter passed to the constructor. Most
 * payment and query transactions first run CheckLicense and then call the adapter inside a try
 * block. A license refusal, a null result or a thrown exception each becomes a response object
 * with TransactionResult 1 and a readable Message, so callers usually get an object rather than an
 * exception. The adapter's callback events are re-exposed through custom accessors. These attach
 * one private forwarder to the adapter when the first local handler arrives, detach it when the
 * last one leaves, and catch and log anything a handler throws. Validation lookups for BIC, IBAN
 * and bank-code/account pairs are memoised in concurrent dictionaries that live as long as the
 * instance.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using Rendazo.MeinGeld.LetsTrade.Constanten;
using Rendazo.MeinGeld.JalreVik.Contracts.LT5Types;
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types;
using Rendazo.MeinGeld.Services.LicenseAccess;
using Rendazo.Utils.Classes;
using LT5Banking.Callback;
using LT5Banking.Interface;
using LT5Banking.Interface.GlobalAdapter;
using LT5Banking.Logging;
using LT5Banking.Request;
using LT5Banking.Response;
using Rendazo.Utils.Interfaces;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    /// <summary>
    /// Holds no banking logic of its own. Its state is the wrapped adapter, three lookup caches and
    /// the private handler lists behind the events. Because it derives from MarshalByRefObject, an
    /// instance can be reached through a proxy from another application domain or remoting context,
    /// and calls run on the side where the instance was created.
    /// </summary>
    public sealed class GlobalAdapter : MarshalByRefObject, IMGGlobalAdapterInterface
        , IMGDatentresorAdapter
        , IMGImportAdapter
        , IMGLoggingAdapter
        , IMGValidationAdapter
        , IMGFactoryAdapter
        , IMGBankingAdapter
    {
        /// <summary>
        /// A null lease from this hook gives the instance an unlimited lifetime under .NET
        /// Remoting. A remote proxy therefore does not go stale after the default lease period, and
        /// the object stays alive until its domain unloads.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Set once in the constructor and never replaced. Most members dereference it directly. A
        /// null adapter therefore surfaces as a NullReferenceException at call time, or as the
        /// generic failure response where a try block surrounds the call. Only the event accessors
        /// and Dispose test it for null.
        /// </summary>
        internal IGlobalAdapterInterface9 Adapter { get; }

        /// <summary>
        /// Composite format with two slots: {0} receives the application name from the product
        /// configuration and {1} a line break. The text tells the user that the paid usage period
        /// has expired and that a new period can be contracted.
        /// </summary>
        private const string LizenzAbgelaufenTemplate =
            "Die Nutzungsperiode von {0} ist abgelaufen.{1} Wenn Sie die Software im Rahmen der Aktualitäts-Garantie weiter nutzen möchten, können Sie eine neue, kostenpflichtige Nutzungsperiode vertraglich vereinbaren.{1}" +
            "Den Aktualitäts-Garantie Vertrag können Sie wahlweise mit oder ohne automatischer Verlängerung für eine weitere Nutzungsperiode (Laufzeitjahr) abschließen.";

        /// <summary>
        /// The single result code used for every failure response this class builds itself: license
        /// refusal, null adapter result or caught exception. Callers cannot tell these three cases
        /// apart by TransactionResult; only the Message text differs.
        /// </summary>
        private const int BankingException = 1;
        /// <summary>
        /// User-facing text placed in a response's Message, and usually in the out message, when a
        /// wrapped call throws. The exception itself goes only to the log through Log.
        /// </summary>
        private const string BankingExceptionMessage = "Bei der Onlinebanking-Komponente ist ein Fehler aufgetreten. " +
                                                       "Sollte dieser Fehler wiederholt auftreten, wenden Sie sich bitte an unseren Support.";

        /// <summary>
        /// Memoises CheckBIC results by the exact BIC string, using the default ordinal,
        /// case-sensitive comparer, so "abc" and "ABC" are separate entries. Nothing ever removes
        /// entries, so the map grows with each distinct BIC checked during the instance's life.
        /// </summary>
        private readonly ConcurrentDictionary<string, int> _checkBicCache = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// Same scheme as the BIC cache, used by CheckIBAN. Only inputs that pass the
        /// leading-letter test reach this cache; rejected inputs are answered with -1 and never
        /// stored.
        /// </summary>
        private readonly ConcurrentDictionary<string, int> _checkIbanCache = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// Stores detached snapshots of RetrieveIbanAndBic results, keyed by bank code and account
        /// number joined with '+'. Every later caller with the same key receives the same snapshot
        /// instance, not a copy.
        /// </summary>
        private readonly ConcurrentDictionary<string, RetrieveIbanAndBicResponseImpl> _retrieveIbanAndBicCache =
            new ConcurrentDictionary<string, RetrieveIbanAndBicResponseImpl>();

        /// <summary>
        /// The argument is not checked, so a null adapter is accepted and only fails when a member
        /// uses it.
        /// </summary>
        public GlobalAdapter(IGlobalAdapterInterface9 adapter)
        {
            Adapter = adapter;
        }

        /// <summary>
        /// Re-formatted with the current culture on every read. The application name is therefore
        /// read from the product configuration at the moment a refusal response is built, not once
        /// per instance.
        /// </summary>
        private static string LizenzAbgelaufen => 
            string.Format(CultureInfo.CurrentCulture, "" + LizenzAbgelaufenTemplate, LicenseService.ProduktConfig.ApplikationsName, Environment.NewLine);

        /// <summary>
        /// Both conditions must hold: the product's feature set must allow banking transactions,
        /// and the license service must report banking as allowed. The feature test runs first and
        /// short-circuits, so CheckIfBankingAllowed is not called when the feature is absent. Most
        /// transaction wrappers call this before touching the adapter, so a refused license means
        /// no request reaches the banking component.
        /// </summary>
        private bool CheckLicense()
        {
            if (!LicenseService.ProduktConfig.Features.IsAllowed(TransactionTypes.BankingTransactions) ||
                !LicenseService.CheckIfBankingAllowed())
                return false;

            return true;
        }

        /// <summary>
        /// Every catch block in this class routes through this method, so changing it changes all
        /// exception logging here. The exception is recorded in full, while callers see only the
        /// generic message.
        /// </summary>
        private void Log(Exception ex)
        {
            DefaultLogging.Log(ex);
        }

        /// <summary>
        /// Writes to the business log category. Only AccountBalance uses it, to record the
        /// request's account fields and the returned balance.
        /// </summary>
        private static void LogBusiness(string logMessage)
        {
            DefaultLogging.Log(RendazoLoggingCategory.Business, logMessage);
        }

        /// <summary>
        /// Builds the generic failure response for catch blocks: a fresh T with TransactionResult 1
        /// and the generic error text. The new() constraint lets one helper serve every concrete
        /// response type. For example, ExceptionResponse&lt;SinglePostingResponseImpl&gt;() yields
        /// the object returned by the single-posting wrappers after an exception.
        /// </summary>
        private T ExceptionResponse<T>() where T : IBaseResponse, new()
        {
            var result = new T
            {
                TransactionResult = BankingException,
                Message = BankingExceptionMessage
            };
            return result;
        }

        #region event QueryPin

        /// <summary>
        /// The custom accessors keep the adapter subscription in step with the local handler list.
        /// OnQueryPin is attached to the adapter as the first local handler is stored and detached
        /// after the last is removed, so the adapter does not call into this object for an event
        /// nobody here listens to. When Adapter is null, handlers are still stored but the event
        /// can never fire.
        /// </summary>
        public event QueryPinDelegate QueryPin
        {
            add
            {
                // Testing _queryPin before the add is what identifies the first-subscriber case.
                // If the two lines were swapped, the list would already be non-null and the
                // adapter subscription would never be made.
                if (Adapter != null && _queryPin == null)
                    Adapter.QueryPin += OnQueryPin;
                _queryPin += value;
            }
            remove
            {
                _queryPin -= value;
                // Tested after the removal, so the adapter subscription is dropped only once the
                // list has become empty. Removing a handler that was never added leaves both the
                // list and the subscription unchanged.
                if (Adapter != null && _queryPin == null)
                    Adapter.QueryPin -= OnQueryPin;
            }
        }

        /// <summary>
        /// Backing multicast list of application handlers. Null means no handler is registered, and
        /// that is the state both accessors test.
        /// </summary>
        private event QueryPinDelegate _queryPin = null;

        /// <summary>
        /// Runs on whatever thread the adapter raises the event from. Handlers run in registration
        /// order. If one throws, the rest of the invocation list is skipped, and the exception is
        /// logged instead of travelling back into the adapter.
        /// </summary>
        private void OnQueryPin(IQueryPinArgs args)
        {
            try
            {
                // The null-conditional call makes a raise with no local handler a no-op.
                _queryPin?.Invoke(args);
            }
            catch (Exception ex)
            {
                Log(ex);          
            }            
        }

        #endregion

        #region event LoadTechDB

        /// <summary>
        /// Same first/last subscription bookkeeping as QueryPin, here for a callback that returns a
        /// flag and hands back a string through an out parameter.
        /// </summary>
        public event LoadTechDbDelegate LoadTechDB
        {
            add
            {
                if (Adapter != null && _loadTechDB == null)
                    Adapter.LoadTechDB += OnLoadTechDB;
                _loadTechDB += value;
            }
            remove
            {
                _loadTechDB -= value;
                if (Adapter != null && _loadTechDB == null)
                    Adapter.LoadTechDB -= OnLoadTechDB;
            }
        }

        /// <summary>
        /// Backing handler list for LoadTechDB. Null means the adapter is not subscribed through
        /// OnLoadTechDB.
        /// </summary>
        private event LoadTechDbDelegate _loadTechDB = null;

        /// <summary>
        /// Bridges the adapter's out-parameter callback to the local handlers. With several
        /// handlers, both the returned flag and the out string come from the last handler in the
        /// list, because a multicast delegate keeps only the results of its final invocation.
        /// </summary>
        private bool OnLoadTechDB(out string techdb)
        {
            try
            {
                // Pre-initialised because the out argument must be definitely assigned even when
                // Invoke is skipped. With no handler, techdb comes back as this empty string.
                string tempTechDb = string.Empty;
                var retVal = _loadTechDB?.Invoke(out tempTechDb);

                techdb = tempTechDb;
                // A null result from the null-conditional call means no handler ran, which is
                // reported as false. For example, with no subscribers the adapter receives false
                // and an empty string.
                return retVal ?? false;
            }
            catch (Exception ex)
            {
                Log(ex);
                // On failure the out value carries the generic error text and false is returned,
                // so the adapter sees an unsuccessful load.
                techdb = BankingExceptionMessage;
                return false;
            }            
        }

        #endregion

        #region event QueryTan

        /// <summary>
        /// Mirrors QueryPin: the adapter holds one subscription to OnQueryTan for as long as at
        /// least one local handler is registered.
        /// </summary>
        public event QueryTanDelegate QueryTan
        {
            add
            {
                if (Adapter != null && _queryTan == null)
                    Adapter.QueryTan += OnQueryTan;
                _queryTan += value;
            }
            remove
            {
                _queryTan -= value;
                if (Adapter != null && _queryTan == null)
                    Adapter.QueryTan -= OnQueryTan;
            }
        }

        /// <summary>
        /// Backing list for QueryTan handlers. Null means no adapter subscription exists for this
        /// event.
        /// </summary>
        private event QueryTanDelegate _queryTan = null;

        /// <summary>
        /// Handler exceptions are logged and swallowed, so the adapter sees a normal return whether
        /// or not the handlers finished.
        /// </summary>
        private void OnQueryTan(IQueryTanArgs args)
        {
            try
            {
                _queryTan?.Invoke(args);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        #endregion

        #region event QueryChipcard

        /// <summary>
        /// Same bookkeeping as the other events: OnQueryChipcard is attached on the first add and
        /// detached when the list becomes empty.
        /// </summary>
        public event QueryChipcardDelegate QueryChipcard
        {
            add
            {
                if (Adapter != null && _queryChipcard == null)
                    Adapter.QueryChipcard += OnQueryChipcard;
                _queryChipcard += value;
            }
            remove
            {
                _queryChipcard -= value;
                if (Adapter != null && _queryChipcard == null)
                    Adapter.QueryChipcard -= OnQueryChipcard;
            }
        }

        /// <summary>
        /// Backing list for QueryChipcard handlers. Null means no adapter subscription exists for
        /// this event.
        /// </summary>
        private event QueryChipcardDelegate _queryChipcard = null;

        /// <summary>
        /// Handlers run in order; the first one that throws stops the rest, and its exception is
        /// logged rather than passed to the adapter.
        /// </summary>
        private void OnQueryChipcard(IQueryChipcardArgs args)
        {
            try
            {
                _queryChipcard?.Invoke(args);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        #endregion

        #region event  QueryKeyFile

        /// <summary>
        /// Same first/last subscription scheme, forwarding the adapter's key-file request to local
        /// handlers through OnQueryKeyFile.
        /// </summary>
        public event QueryKeyFileDelegate QueryKeyFile
        {
            add
            {
                if (Adapter != null && _queryKeyFile == null)
                    Adapter.QueryKeyFile += OnQueryKeyFile;
                _queryKeyFile += value;
            }
            remove
            {
                _queryKeyFile -= value;
                if (Adapter != null && _queryKeyFile == null)
                    Adapter.QueryKeyFile -= OnQueryKeyFile;
            }
        }

        /// <summary>
        /// Backing list for QueryKeyFile handlers. Null means no adapter subscription exists for
        /// this event.
        /// </summary>
        private event QueryKeyFileDelegate _queryKeyFile = null;

        /// <summary>
        /// Exceptions from key-file handlers are logged; the adapter gets a normal return.
        /// </summary>
        private void OnQueryKeyFile(IQueryKeyFileArgs args)
        {
            try
            {
                _queryKeyFile?.Invoke(args);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        #endregion

        #region event QueryNewPin

        /// <summary>
        /// Uses the same argument type as QueryPin but keeps its own handler list and its own
        /// adapter event. Subscribing to one therefore does not deliver the other.
        /// </summary>
        public event QueryNewPinDelegate QueryNewPin
        {
            add
            {
                if (Adapter != null && _queryNewPin == null)
                    Adapter.QueryNewPin += OnQueryNewPin;
                _queryNewPin += value;
            }
            remove
            {
                _queryNewPin -= value;
                if (Adapter != null && _queryNewPin == null)
                    Adapter.QueryNewPin -= OnQueryNewPin;
            }
        }

        /// <summary>
        /// Backing list for QueryNewPin handlers, independent of the QueryPin list.
        /// </summary>
        private event QueryNewPinDelegate _queryNewPin = null;

        /// <summary>
        /// Forwards new-PIN requests to local handlers and logs any exception instead of letting it
        /// reach the adapter.
        /// </summary>
        private void OnQueryNewPin(IQueryPinArgs args)
        {
            try
            {
                _queryNewPin?.Invoke(args);
            }
            catch (Exception ex)
            {
                Log(ex);
            }           
        }

        #endregion

        #region event QueryAnswer        

        /// <summary>
        /// Same subscription bookkeeping, forwarding the adapter's question callbacks through
        /// OnQueryAnswer.
        /// </summary>
        public event QueryAnswerDelegate QueryAnswer
        {
            add
            {
                if (Adapter != null && _queryAnswer == null)
                    Adapter.QueryAnswer += OnQueryAnswer;
                _queryAnswer += value;
            }
            remove
            {
                _queryAnswer -= value;
                if (Adapter != null && _queryAnswer == null)
                    Adapter.QueryAnswer -= OnQueryAnswer;
            }
        }

        /// <summary>
        /// Backing list for QueryAnswer handlers. Null means the forwarder is not attached to the
        /// adapter.
        /// </summary>
        private event QueryAnswerDelegate _queryAnswer = null;

        /// <summary>
        /// Any handler exception is logged, and the adapter sees a normal return.
        /// </summary>
        private void OnQueryAnswer(IQueryAnswerArgs args)
        {
            try
            {
                _queryAnswer?.Invoke(args);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        #endregion

        #region event NewTanList        

        /// <summary>
        /// Same subscription bookkeeping, forwarding the adapter's new-TAN-list notifications
        /// through OnNewTanList.
        /// </summary>
        public event QueryNewTanListDelegate NewTanList
        {
            add
            {
                if (Adapter != null && _newTanList == null)
                    Adapter.NewTanList += OnNewTanList;
                _newTanList += value;
            }
            remove
            {
                _newTanList -= value;
                if (Adapter != null && _newTanList == null)
                    Adapter.NewTanList -= OnNewTanList;
            }
        }

        /// <summary>
        /// Backing list for NewTanList handlers. Null means the forwarder is not attached to the
        /// adapter.
        /// </summary>
        private event QueryNewTanListDelegate _newTanList = null;

        /// <summary>
        /// Handler exceptions are logged and go no further.
        /// </summary>
        private void OnNewTanList(IQueryNewTanListArgs args)
        {
            try
            {
                _newTanList?.Invoke(args);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        #endregion

        #region event ProxyAuthentification

        /// <summary>
        /// Same subscription bookkeeping for a callback that returns a flag to the adapter. The
        /// returned value decides what the adapter is told.
        /// </summary>
        public event ProxyAuthentificationDelegate ProxyAuthentification
        {
            add
            {
                if (Adapter != null && _proxyAuthentification == null)
                    Adapter.ProxyAuthentification += OnProxyAuthentification;
                _proxyAuthentification += value;
            }
            remove
            {
                _proxyAuthentification -= value;
                if (Adapter != null && _proxyAuthentification == null)
                    Adapter.ProxyAuthentification -= OnProxyAuthentification;
            }
        }

        /// <summary>
        /// Backing list for ProxyAuthentification handlers. Null means the forwarder is not
        /// attached.
        /// </summary>
        private event ProxyAuthentificationDelegate _proxyAuthentification = null;

        /// <summary>
        /// The adapter receives the last handler's return value. With several handlers, earlier
        /// results are discarded by the multicast invoke.
        /// </summary>
        private bool OnProxyAuthentification(IProxyAuthentification args)
        {
            try
            {
                var retVal = _proxyAuthentification?.Invoke(args);
                // No handler, or a null result, reads as false. A handler exception also yields
                // false, after logging.
                return retVal ?? false;
            }
            catch (Exception ex)
            {
                Log(ex);
                return false;
            }
        }

        #endregion

        #region Event ChipcardContactSetup

        /// <summary>
        /// Same subscription bookkeeping for the chipcard contact-setup callback, which returns a
        /// flag to the adapter.
        /// </summary>
        public event ChipcardContactSetupDelegate ChipcardContactSetup
        {
            add
            {
                if (Adapter != null && _chipcardContactSetup == null)
                    Adapter.ChipcardContactSetup += OnChipcardContactSetup;
                _chipcardContactSetup += value;
            }
            remove
            {
                _chipcardContactSetup -= value;
                if (Adapter != null && _chipcardContactSetup == null)
                    Adapter.ChipcardContactSetup -= OnChipcardContactSetup;
            }
        }

        /// <summary>
        /// Backing list for ChipcardContactSetup handlers. Null means the forwarder is not
        /// attached.
        /// </summary>
        private event ChipcardContactSetupDelegate _chipcardContactSetup = null;

        /// <summary>
        /// Returns the last handler's flag. Without handlers, or after a logged exception, the
        /// adapter is told false.
        /// </summary>
        private bool OnChipcardContactSetup(IChipcardContactSetupArgs args)
        {
            try
            {
                var retVal = _chipcardContactSetup?.Invoke(args);
                return retVal ?? false;
            }
            catch (Exception ex)
            {
                Log(ex);
                return false;
            }
        }

        #endregion

        #region BankingComponent

        // ------------------------------
        // IGlobalAdapterInterface2
        // ------------------------------

        public IContactSetupGuideResponse ContactSetupGuide(IContactSetupGuideRequest request, out string message)
        {
            // Runs without a license check. On an exception the details go to the log, message
            // receives the generic text and null is returned. Callers must therefore handle a null
            // response in addition to whatever the adapter itself returns.
            try
            {
                return Adapter.ContactSetupGuide(request, out message);
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
            }

            return null;
        }

        // ------------------------------
        // IGlobalAdapterInterface
        // ------------------------------

        public void EnableLog()
        {
            // The logging switches, the log path and the factory methods that follow forward
            // directly, with no license check and no try block, so anything the adapter throws
            // reaches the caller.
            Adapter.EnableLog();
        }

        public void DisableLog()
        {
            Adapter.DisableLog();
        }

        public void SetLogPath(string path)
        {
            Adapter.SetLogPath(path);
        }

        /// <summary>
        /// Factory methods hand back objects created by the adapter; this class neither wraps nor
        /// tracks them.
        /// </summary>
        public IAccount CreateAccount()
        {
            return Adapter.CreateAccount();
        }

        /// <summary>
        /// Parsing the blob is left entirely to the adapter; failures propagate unchanged.
        /// </summary>
        public IContact GetContactByBlob(string blob)
        {
            return Adapter.GetContactByBlob(blob);
        }

        public IAccountBalanceRequest CreateAccountBalanceRequest()
        {
            return Adapter.CreateAccountBalanceRequest();
        }

        public IExistentPayeeAcctRequest CreateExistentPayeeAcctRequest()
        {
            return Adapter.CreateExistentPayeeAcctRequest();
        }

        public IMultiTransactionsRequest CreateMultiTransactionRequest()
        {
            return Adapter.CreateMultiTransactionRequest();
        }

        public IOutstandingOrdersRequest CreateOutstandingOrdersRequest()
        {
            return Adapter.CreateOutstandingOrdersRequest();
        }

        public IPosting CreatePosting()
        {
            return Adapter.CreatePosting();
        }

        public ISinglePostingRequest CreateSinglePostingRequest()
        {
            return Adapter.CreateSinglePostingRequest();
        }

        public IAmount CreateAmount()
        {
            return Adapter.CreateAmount();
        }

        public IPortfListRequest CreatePortfListRequest()
        {
            return Adapter.CreatePortfListRequest();
        }

        public IPinTanMethodsRequest CreatePinTanMethodsRequest()
        {
            return Adapter.CreatePinTanMethodsRequest();
        }

        public ILoadPrepaidCellPhoneRequest CreateLoadPrepaidCellPhoneRequest()
        {
            return Adapter.CreateLoadPrepaidCellPhoneRequest();
        }

        public IAcctStatementRequest CreateAcctStatementRequest()
        {
            return Adapter.CreateAcctStatementRequest();
        }

        /// <summary>
        /// Forwards to the adapter's dictionary factory; the returned object is the adapter's own.
        /// </summary>
        public ICustomDictionary CreateCustomDictionary()
        {
            return Adapter.CreateCustomDictionary();
        }

        public ICustMsgRequest CreateCustMsgRequest()
        {
            return Adapter.CreateCustMsgRequest();
        }

		public ISecurityPriceRequestItem CreateSecurityPriceRequestItem()
		{
            // Forwards to the adapter's factory for security price request items.
            return Adapter.CreateSecurityPriceRequestItem();
		}

		public IGetSecurityPricesRequest CreateGetSecurityPricesRequest()
		{
            // Forwards to the adapter's factory for security price requests; the price query
            // itself is made through GetSecurityPrices.
            return Adapter.CreateGetSecurityPricesRequest();
		}

        public IContactAdmin2 CreateContactAdmin()
        {
            // Returns the adapter's contact administration object directly, without any wrapping
            // or license check.
            return Adapter.CreateContactAdmin();
        }

        public IContactSetupGuideRequest CreateContactSetupGuideRequest()
        {
            return Adapter.CreateContactSetupGuideRequest();
        }

        public bool RegisterCallback(ILTCallback handler)
        {
            // Passes the handler straight through. Unlike the events above, no forwarder or
            // exception guard sits between the adapter and this callback.
            return Adapter.RegisterCallback(handler);
        }

        public void UnRegisterCallback()
        {
            // Forwards directly; this class keeps no record of which callback was registered.
            Adapter.UnRegisterCallback();
        }

        /// <summary>
        /// Not license-checked. If the adapter throws, the exception is logged and the generic
        /// error text is returned in place of the parameter value. That text is an ordinary string,
        /// so only the log shows that a failure happened.
        /// </summary>
        public string GetTransactionParameter(IAccount account, string transaction, string Parameter)
        {
            try
            {
                return Adapter.GetTransactionParameter(account, transaction, Parameter);
            }
            catch (Exception ex)
            {
                Log(ex);
                return BankingExceptionMessage;
            }
        }

        /// <summary>
        /// A throwing adapter reads as "transaction not available"; the cause appears only in the
        /// log.
        /// </summary>
        public bool TransactionAvailable(IAccount account, string transaction)
        {
            try
            {
                return Adapter.TransactionAvailable(account, transaction);
            }
            catch (Exception ex)
            {
                Log(ex);
                return false;
            }
        }

        public ILoadPrepaidCellPhoneParameter PrepaidLoadTransactionParameters(IContact contact, IAccount account)
        {
            // Forwards without a license check or exception handling.
            return Adapter.PrepaidLoadTransactionParameters(contact, account);
        }

        /// <summary>
        /// Follows the same guard pattern as the other transaction wrappers, but is the only one
        /// that also writes business log entries for the request and the response. A null request
        /// or account fails while the request entry is being built, before the adapter is called,
        /// and ends in the catch block.
        /// </summary>
        public IAccountBalanceResponse AccountBalance(IAccountBalanceRequest request, out string message)
        {
            // Assigned first so that the license-refusal path returns with message set. The catch
            // block does not assign it, so after an exception message holds either this empty
            // string or whatever the adapter had set before throwing.
            message = string.Empty;

            if (!CheckLicense())
            {
                // License refusal: message stays empty, and the expiry text travels only in the
                // response's Message.
                var x = new AccountBalanceResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                // The header line is followed by one line per account field. Every field read here
                // dereferences request.Account, so a missing account throws at this point.
                var sb = new StringBuilder("AccountBalance --> Request");
                sb.AppendLine("     Account.AccountHolder1: " + request.Account.AccountHolder1);
                sb.AppendLine("     Account.AccountHolder2: " + request.Account.AccountHolder2);
                sb.AppendLine("     Account.AccountNumber: " + request.Account.AccountNumber);
                sb.AppendLine("     Account.BIC: " + request.Account.BIC);
                sb.AppendLine("     Account.BankCode: " + request.Account.BankCode);
                sb.AppendLine("     Account.IBAN: " + request.Account.IBAN);
                sb.AppendLine("     Account.ContactId: " + request.Account.ContactId);
                sb.AppendLine("     Account.ProductName: " + request.Account.ProductName);
                LogBusiness(sb.ToString());

                // The adapter fills message. On success it is passed on unchanged together with
                // the adapter's own response object.
                var res = Adapter.AccountBalance(request, out message);

                if (res != null)
                {
                    sb = new StringBuilder("AccountBalance --> Response");
                    // The null-conditional chain lets a response without a current balance or
                    // amount still be logged, with an empty value after the colon.
                    sb.AppendLine("     CurrentValutaBalance.Amount.Value: " + res.CurrentValutaBalance?.Amount?.Value);
                    LogBusiness(sb.ToString());
                }
                else
                {
                    // A null adapter result becomes a code-1 response carrying whatever message
                    // the adapter returned, which may be empty.
                    var result = new AccountBalanceResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return res;
            }
            catch (Exception ex)
            {
                // Exceptions from request logging, the adapter call or response logging all end
                // here, and the response carries the generic error text.
                Log(ex);
                var result = new AccountBalanceResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = BankingExceptionMessage
                };

                return result;
            }
        }

        /// <summary>
        /// Pattern shared by most transaction wrappers below. The license check comes first and
        /// needs no adapter call. The adapter runs inside a try block. A null result is mapped to
        /// code 1 with the adapter's message, and an exception to code 1 with the generic text in
        /// both the response and message.
        /// </summary>
        public ISinglePostingResponse SingleRemitt(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                // On refusal message is empty and the reason is in the response's Message, so
                // callers should read the response rather than the out parameter.
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.SingleRemitt(request, out message);
                // A null result is never passed on: callers of this wrapper always receive an
                // object they can read TransactionResult from.
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                // The exception is logged before the generic response is built, so the log holds
                // the details that the caller never sees.
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Listing query using the same guards. Failure responses are bare
        /// OutstandingOrdersResponseImpl instances carrying only the result code and message text.
        /// </summary>
        public IOutstandingOrdersResponse OutstandingPostdatedSingRemitt(IOutstandingOrdersRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new OutstandingOrdersResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                // The adapter's own response object, including any successful listing, is returned
                // as is and not copied.
                var response = Adapter.OutstandingPostdatedSingRemitt(request, out message);
                if (response == null)
                {
                    var result = new OutstandingOrdersResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<OutstandingOrdersResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Batch submission under the same guards. A license refusal stops the whole batch before
        /// the adapter is called. After a caught exception, the code-1 response does not say how
        /// far the adapter had got; only the log holds the cause.
        /// </summary>
        public IMultiTransactionsResponse MultiRemitt(IMultiTransactionsRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new MultiTransactionsResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.MultiRemitt(request, out message);
                if (response == null)
                {
                    var result = new MultiTransactionsResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<MultiTransactionsResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Submits a postdated single transfer under the same guards as SingleRemitt and uses the
        /// same response type.
        /// </summary>
        public ISinglePostingResponse SubmitPostdatedSingRemitt(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.SubmitPostdatedSingRemitt(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Same guard sequence. On a null result the fabricated response carries the adapter's out
        /// message, so an empty message there yields a code-1 response with empty text.
        /// </summary>
        public ISinglePostingResponse EuroSTPPaymt(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.EuroSTPPaymt(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Modifies a postdated single transfer. A license refusal returns before the request is
        /// sent, so no modification reaches the bank.
        /// </summary>
        public ISinglePostingResponse ModifyPostdatedSingRemitt(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.ModifyPostdatedSingRemitt(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Cancels a postdated single transfer under the same guards. As with the other
        /// cancellations, a code-1 result means the cancellation was refused, the adapter returned
        /// nothing, or an exception was logged.
        /// </summary>
        public ISinglePostingResponse CancelPostdatedSingRemitt(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.CancelPostdatedSingRemitt(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Prepaid top-up under the same guards. Its failure responses use
        /// LoadPrepaidCellPhoneResponseImpl so that they match the interface the caller expects.
        /// </summary>
        public ILoadPrepaidCellPhoneResponse PrepaidLoad(ILoadPrepaidCellPhoneRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new LoadPrepaidCellPhoneResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.PrepaidLoad(request, out message);
                if (response == null)
                {
                    var result = new LoadPrepaidCellPhoneResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<LoadPrepaidCellPhoneResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Creates a standing order. The request object goes to the adapter unchanged; this wrapper
        /// only adds the license, null and exception handling.
        /// </summary>
        public ISinglePostingResponse SetupStandingOrder(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.SetupStandingOrder(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Modifies a standing order with the same guards and single-posting response type.
        /// </summary>
        public ISinglePostingResponse ModifyStandingOrder(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.ModifyStandingOrder(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Lists all standing orders. Failures produce an OutstandingOrdersResponseImpl with code
        /// 1, the same shape as the postdated-order listing.
        /// </summary>
        public IOutstandingOrdersResponse AllStandingOrders(IOutstandingOrdersRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new OutstandingOrdersResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.AllStandingOrders(request, out message);
                if (response == null)
                {
                    var result = new OutstandingOrdersResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<OutstandingOrdersResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Cancels a standing order under the same license, null and exception handling as the
        /// other cancellations.
        /// </summary>
        public ISinglePostingResponse CancelStandingOrder(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.CancelStandingOrder(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex) 
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Portfolio list. Unlike the other wrappers, a successful result is not returned as is but
        /// copied into a new PortfListResponseImpl. The caller therefore always receives this
        /// assembly's implementation type.
        /// </summary>
        public IPortfListResponse PortfList(IPortfListRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new PortfListResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }
            
            try
            {
                // The adapter's response is only read here; the caller never receives this object
                // itself.
                var response = Adapter.PortfList(request, out message);
                if (response == null)
                {
                    var result = new PortfListResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                // Only the properties listed here carry over; any property of the adapter's
                // response not named here keeps its default in the copy, so a new field on the
                // response must be added to this initializer to reach callers.
                return new PortfListResponseImpl
                {
                    RelatedReference = response.RelatedReference,
                    TransactionReferenceNumber = response.TransactionReferenceNumber,
                    TransactionResult = response.TransactionResult,
                    Message = response.Message,
                    InfoList = response.InfoList,
                    FinalAmount = response.FinalAmount,
                    ErrorReportReply = response.ErrorReportReply,
                    UsedTan = response.UsedTan,
                    StatementEntries = response.StatementEntries,
                    ContactBlob = response.ContactBlob,
                    DialogBeginSuccess = response.DialogBeginSuccess,
                    ContactChanged = response.ContactChanged,
                    CurrentFilename = response.CurrentFilename,
                    PageNumber = response.PageNumber,
                    SafekeepingAccount = response.SafekeepingAccount,
                    StatementPeriod = response.StatementPeriod,
                    DialogParameters = response.DialogParameters
                }; 
            }
            catch (Exception ex)
            {
                // Reached by exceptions from the adapter call and from reading the response's
                // properties while building the copy.
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<PortfListResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Checks the license and maps a null result to code 1, but calls the adapter outside any
        /// try block. An exception from the adapter therefore propagates to the caller instead of
        /// becoming a response.
        /// </summary>
        public IPinTanMethodsResponse BlockPIN(IPinTanMethodsRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new PinTanMethodsResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }
            
            // On a thrown exception, message is never assigned for the caller, because the
            // exception leaves the method.
            var response = Adapter.BlockPIN(request, out message);
            if (response == null)
            {
                var result = new PinTanMethodsResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = message
                };

                return result;
            }

            return response;
        }

        /// <summary>
        /// Same structure as BlockPIN: license check, direct adapter call with exceptions
        /// propagating, and a null result mapped to code 1 with the adapter's message.
        /// </summary>
        public IPinTanMethodsResponse ChangePIN(IPinTanMethodsRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new PinTanMethodsResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }
            
            var response = Adapter.ChangePIN(request, out message);
            if (response == null)
            {
                var result = new PinTanMethodsResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = message
                };

                return result;
            }

            return response;
        }

        /// <summary>
        /// Takes a customer-message request but answers with the single-posting response type.
        /// Structure matches BlockPIN: license check, unguarded adapter call, and a null result
        /// mapped to code 1.
        /// </summary>
        public ISinglePostingResponse CustMsg(ICustMsgRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }
                
            var response = Adapter.CustMsg(request, out message);
            if (response == null)
            {
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = message
                };

                return result;
            }

            return response;
        }

        /// <summary>
        /// Reclassification under the full guard pattern: license check, try block, null mapping
        /// and generic response on exception.
        /// </summary>
        public ISinglePostingResponse Reclassification(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.Reclassification(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Account statement retrieval under the full guard pattern. Failure responses are
        /// AcctStatementResponsesImpl instances with only the code and text set.
        /// </summary>
        public IAcctStatementResponses AcctStatement(IAcctStatementRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new AcctStatementResponsesImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.AcctStatement(request, out message);
                if (response == null)
                {
                    var result = new AcctStatementResponsesImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<AcctStatementResponsesImpl>();

                return result;
            }
        }

        /// <summary>
        /// Forwards directly, with no license check, no try block and no null mapping, so the
        /// adapter's null results and exceptions both reach the caller.
        /// </summary>
        public IAcctStatementListResponse AcctStatementList(IAcctStatementRequest request, out string message)
        {
            return Adapter.AcctStatementList(request, out message);
        }

        /// <summary>
        /// SEPA single transfer under the full guard pattern, returning the single-posting response
        /// type.
        /// </summary>
        public ISinglePostingResponse SepaSingleRemitt(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.SepaSingleRemitt(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Instant SEPA transfer. It has its own response type, so all three failure paths build
        /// SinglePostingInstantResponseImpl instead of the plain single-posting type.
        /// </summary>
        public ISinglePostingInstantResponse SepaSingleRemittInstant(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingInstantResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.SepaSingleRemittInstant(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingInstantResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingInstantResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Submits a postdated SEPA single transfer. A license refusal returns before the adapter
        /// is involved.
        /// </summary>
        public ISinglePostingResponse SubmitPostdatedSepaSingleRemitt(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.SubmitPostdatedSepaSingleRemitt(request, out message);
                if (response == null)
                {
                    var x = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// SEPA single transfer through the payee-account variant, with the same guards and
        /// response type as SepaSingleRemitt.
        /// </summary>
        public ISinglePostingResponse SEPASingRemittPayeeAcct(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.SEPASingRemittPayeeAcct(request, out message);
                if (response == null)
                {
                    var x = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Cancels a postdated SEPA single transfer. The failure responses carry the same code 1
        /// used by every other wrapper.
        /// </summary>
        public ISinglePostingResponse CancelPostdatedSEPASingRemitt(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.CancelPostdatedSEPASingRemitt(request, out message);
                if (response == null)
                {
                    var x = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Cancels a SEPA standing order under the standard guards.
        /// </summary>
        public ISinglePostingResponse CancelSEPAStandingOrder(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.CancelSEPAStandingOrder(request, out message);
                if (response == null)
                {
                    var x = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Cancels a postdated SEPA single direct debit. Guards and single-posting response type
        /// are the same as for transfers.
        /// </summary>
        public ISinglePostingResponse CancelPostdatedSEPASingDirDeb(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.CancelPostdatedSEPASingDirDeb(request, out message);
                if (response == null)
                {
                    var x = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Cancels a postdated SEPA batch transfer. The whole batch gets one response, so failures
        /// carry one code for all items.
        /// </summary>
        public IMultiTransactionsResponse CancelPostdatedSEPAMultiRemitt(IMultiTransactionsRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new MultiTransactionsResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.CancelPostdatedSEPAMultiRemitt(request, out message);
                if (response == null)
                {
                    var x = new MultiTransactionsResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<MultiTransactionsResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// B2B variant of the single direct-debit cancellation, with identical guards and response
        /// type.
        /// </summary>
        public ISinglePostingResponse CancelPostdatedSEPAB2BSingDirDeb(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.CancelPostdatedSEPAB2BSingDirDeb(request, out message);
                if (response == null)
                {
                    var x = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Cancels a postdated SEPA batch direct debit, answered with a multi-transaction response.
        /// </summary>
        public IMultiTransactionsResponse CancelPostdatedSEPAMultiDirDeb(IMultiTransactionsRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new MultiTransactionsResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.CancelPostdatedSEPAMultiDirDeb(request, out message);
                if (response == null)
                {
                    var x = new MultiTransactionsResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<MultiTransactionsResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// B2B variant of the batch direct-debit cancellation, using the same multi-transaction
        /// failure responses.
        /// </summary>
        public IMultiTransactionsResponse CancelPostdatedSEPAB2BMultiDirDeb(IMultiTransactionsRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new MultiTransactionsResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.CancelPostdatedSEPAB2BMultiDirDeb(request, out message);
                if (response == null)
                {
                    var x = new MultiTransactionsResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<MultiTransactionsResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Submits a postdated SEPA single direct debit under the standard guards.
        /// </summary>
        public ISinglePostingResponse SepaPostdatedSingleDirDeb(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.SepaPostdatedSingleDirDeb(request, out message);
                if (response == null)
                {
                    var x = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Lists outstanding postdated SEPA single transfers. An empty listing is whatever the
        /// adapter returns; only a null result becomes code 1.
        /// </summary>
        public IOutstandingOrdersResponse OutstandingPostdatedSepaSingRemitt(IOutstandingOrdersRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new OutstandingOrdersResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.OutstandingPostdatedSepaSingRemitt(request, out message);
                if (response == null)
                {
                    var x = new OutstandingOrdersResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<OutstandingOrdersResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Lists all SEPA standing orders. The response shape and failure mapping match
        /// AllStandingOrders.
        /// </summary>
        public IOutstandingOrdersResponse AllSEPAStandingOrders(IOutstandingOrdersRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new OutstandingOrdersResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.AllSEPAStandingOrders(request, out message);
                if (response == null)
                {
                    var result = new OutstandingOrdersResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<OutstandingOrdersResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Lists outstanding postdated SEPA single direct debits under the standard guards.
        /// </summary>
        public IOutstandingOrdersResponse OutstandingPostdatedSEPASingDirDeb(IOutstandingOrdersRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new OutstandingOrdersResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.OutstandingPostdatedSEPASingDirDeb(request, out message);
                if (response == null)
                {
                    var x = new OutstandingOrdersResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<OutstandingOrdersResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// B2B variant of the single direct-debit listing, with the same guards.
        /// </summary>
        public IOutstandingOrdersResponse OutstandingPostdatedSEPAB2BSingDirDeb(IOutstandingOrdersRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new OutstandingOrdersResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.OutstandingPostdatedSEPAB2BSingDirDeb(request, out message);
                if (response == null)
                {
                    var x = new OutstandingOrdersResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<OutstandingOrdersResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Lists outstanding postdated SEPA batch direct debits under the standard guards.
        /// </summary>
        public IOutstandingOrdersResponse OutstandingPostdatedSEPAMultiDirDeb(IOutstandingOrdersRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new OutstandingOrdersResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.OutstandingPostdatedSEPAMultiDirDeb(request, out message);
                if (response == null)
                {
                    var x = new OutstandingOrdersResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<OutstandingOrdersResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// B2B variant of the batch direct-debit listing, with the same outstanding-orders failure
        /// responses.
        /// </summary>
        public IOutstandingOrdersResponse OutstandingPostdatedSEPAB2BMultiDirDeb(IOutstandingOrdersRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new OutstandingOrdersResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.OutstandingPostdatedSEPAB2BMultiDirDeb(request, out message);
                if (response == null)
                {
                    var x = new OutstandingOrdersResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<OutstandingOrdersResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Lists outstanding postdated SEPA batch transfers under the standard guards.
        /// </summary>
        public IOutstandingOrdersResponse OutstandingPostdatedSEPAMultiRemitt(IOutstandingOrdersRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new OutstandingOrdersResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.OutstandingPostdatedSEPAMultiRemitt(request, out message);
                if (response == null)
                {
                    var x = new OutstandingOrdersResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<OutstandingOrdersResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Runs without a license check and without null mapping, so a null adapter result reaches
        /// the caller unchanged. Only exceptions are converted, into the generic single-posting
        /// response.
        /// </summary>
        public ISinglePostingResponse SubmitSEPADirDebReject(ISinglePostingRequest request, out string message)
        {
            try
            {
                return Adapter.SubmitSEPADirDebReject(request, out message);
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Like SubmitSEPADirDebReject: no license check, a null result passes through, and an
        /// exception becomes a generic outstanding-orders response.
        /// </summary>
        public IOutstandingOrdersResponse SEPADirDebList(IOutstandingOrdersRequest request, out string message)
        {
            try
            {
                return Adapter.SEPADirDebList(request, out message);
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<OutstandingOrdersResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Sets up a SEPA standing order under the full guard pattern.
        /// </summary>
        public ISinglePostingResponse SetupSEPAStandingOrder(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var x = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return x;
            }

            try
            {
                var response = Adapter.SetupSEPAStandingOrder(request, out message);
                if (response == null)
                {
                    var x = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// SEPA batch transfer. A license refusal stops the whole batch, and the result is a single
        /// multi-transaction response.
        /// </summary>
        public IMultiTransactionsResponse SEPAMultiRemitt(IMultiTransactionsRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new MultiTransactionsResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.SEPAMultiRemitt(request, out message);
                if (response == null)
                {
                    var x = new MultiTransactionsResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<MultiTransactionsResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Submits a postdated SEPA batch transfer under the standard guards.
        /// </summary>
        public IMultiTransactionsResponse SubmitPostdatedSEPAMultiRemitt(IMultiTransactionsRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new MultiTransactionsResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.SubmitPostdatedSEPAMultiRemitt(request, out message);
                if (response == null)
                {
                    var result = new MultiTransactionsResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<MultiTransactionsResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Submits a postdated SEPA batch direct debit, with the same guards and multi-transaction
        /// failure responses.
        /// </summary>
        public IMultiTransactionsResponse SubmitPostdatedSEPAMultiDirDeb(IMultiTransactionsRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new MultiTransactionsResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.SubmitPostdatedSEPAMultiDirDeb(request, out message);
                if (response == null)
                {
                    var result = new MultiTransactionsResponseImpl()
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<MultiTransactionsResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Modifies a SEPA standing order under the standard guards.
        /// </summary>
        public ISinglePostingResponse ModifySEPAStandingOrder(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.ModifySEPAStandingOrder(request, out message);
                if (response == null)
                {
                    var x = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return x;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Modifies a postdated SEPA single transfer under the standard guards.
        /// </summary>
        public ISinglePostingResponse ModifyPostdatedSEPASingRemitt(ISinglePostingRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new SinglePostingResponseImpl
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }

            try
            {
                var response = Adapter.ModifyPostdatedSEPASingRemitt(request, out message);
                if (response == null)
                {
                    var result = new SinglePostingResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<SinglePostingResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Payee-account existence check under the full guard pattern, with failures built as
        /// ExistentPayeeAcctResponseImpl.
        /// </summary>
        public IExistentPayeeAcctResponse ExistentPayeeAcct(IExistentPayeeAcctRequest request, out string message)
        {
            if (!CheckLicense())
            {
                message = string.Empty;
                var result = new ExistentPayeeAcctResponseImpl()
                {
                    TransactionResult = BankingException,
                    Message = LizenzAbgelaufen
                };

                return result;
            }
            
            try
            {
                var response = Adapter.ExistentPayeeAcct(request, out message);
                if (response == null)
                {
                    var result = new ExistentPayeeAcctResponseImpl
                    {
                        TransactionResult = BankingException,
                        Message = message
                    };

                    return result;
                }

                return response;
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                var result = ExceptionResponse<ExistentPayeeAcctResponseImpl>();

                return result;
            }
        }

        /// <summary>
        /// Not license-checked. After an exception the details are logged, message receives the
        /// generic text and null is returned in place of a contact.
        /// </summary>
        public IContact Synchronize(IContact account, out string message)
        {
            try
            {
                return Adapter.Synchronize(account, out message);
            }
            catch (Exception ex)
            {
                Log(ex);
                message = BankingExceptionMessage;
                return null;
            }
        }

        /// <summary>
        /// The Geldkarte, chipcard reader, feature, property and stick-path members that follow
        /// forward directly; exceptions from the adapter reach the caller.
        /// </summary>
        public IGeldkarteContent GetContentGeldkarte()
        {
            return Adapter.GetContentGeldkarte();
        }

        public void ChipcardReaderSetup()
        {
            Adapter.ChipcardReaderSetup();
        }

        public void SetFeature(string key, object value)
        {
            Adapter.SetFeature(key, value);
        }

        public void SetProperties(string key, object value)
        {
            Adapter.SetProperties(key, value);
        }

        public void SetStickPath(string sPath)
        {
            Adapter.SetStickPath(sPath);
        }

        /// <summary>
        /// Returns the adapter's value unchanged.
        /// </summary>
        public DateTime GetSignDate()
        {
            return Adapter.GetSignDate();
        }

        /// <summary>
        /// Forwards directly; any setup the contact store needs happens inside the adapter.
        /// </summary>
        public void InitContactStore()
        {
            Adapter.InitContactStore();
        }

        public IContact[] ExecuteTechDbConversion()
        {
            // Returns the adapter's array as is, which may be null or empty.
            return Adapter.ExecuteTechDbConversion();
        }

        public IContact GetTechDbContact(IAccount accountData)
        {
            // Forwards the lookup without checks.
            return Adapter.GetTechDbContact(accountData);
        }

        public string CreateBlobFromBookings(string[] _stringList, DateTime _grenztag, int methode)
        {
            // Arguments go to the adapter unchanged; their meaning and the blob format are defined
            // there.
            return Adapter.CreateBlobFromBookings(_stringList, _grenztag, methode);
        }

        public int CompareContacts(IContact first, IContact second)
        {
            // Forwards the ordering comparison; the sign convention is the adapter's.
            return Adapter.CompareContacts(first, second);
        }

        public bool EqualContactContent(IContact first, IContact second)
        {
            // Forwards the content comparison unchanged.
            return Adapter.EqualContactContent(first, second);
        }

        public IAccountMovementsResponse DeserializeAccountMovementsResponse(string serializedMovements)
        {
            // The serialized format is interpreted entirely by the adapter.
            return Adapter.DeserializeAccountMovementsResponse(serializedMovements);
        }

        public IAccountMovementsResponse ReadCamt(string filename)
        {
            // The file is read by the adapter; this wrapper adds no existence check and catches
            // nothing.
            return Adapter.ReadCamt(filename);
        }

        public IAccountMovementsResponse ReadMT940(string filename)
        {
            // The file is read by the adapter; this wrapper adds no existence check and catches
            // nothing.
            return Adapter.ReadMT940(filename);
        }

        public ISepaImportResponse ImportSepa(string xmlPath, out string sMessage)
        {
            // Import and its message come straight from the adapter, with no license check.
            return Adapter.ImportSepa(xmlPath, out sMessage);
        }

        public int CheckKontoNr(string BLZ, string KontoNr)
        {
            // Unlike CheckBIC and CheckIBAN, results are not cached; every call reaches the
            // adapter.
            return Adapter.CheckKontoNr(BLZ, KontoNr);
        }

        /// <summary>
        /// Read-through cache: the first check of a given BIC calls the adapter, and later checks
        /// of the same string return the stored code. A null BIC makes the dictionary lookup throw
        /// ArgumentNullException before the adapter is consulted.
        /// </summary>
        public int CheckBIC(string BIC)
        {
            if (_checkBicCache.TryGetValue(BIC, out int result))
                return result;

            // Two threads checking the same new BIC can both reach this call. TryAdd then keeps
            // the first stored code and drops the second, while each caller still returns its own
            // result.
            result = Adapter.CheckBIC(BIC);
            // Whatever code the adapter returned is stored, including failure codes, so a BIC
            // judged invalid stays invalid for the life of this instance.
            _checkBicCache.TryAdd(BIC, result);
            return result;
        }

        /// <summary>
        /// Read-through cache like CheckBIC, preceded by a cheap pre-check that answers obviously
        /// malformed input locally.
        /// </summary>
        public int CheckIBAN(string IBAN)
        {
            // Null, empty, or a first character that is not a letter yields -1 without calling the
            // adapter or touching the cache. For example, "12AB" returns -1 at once, while "X1"
            // goes on to the cached lookup. The empty-string test must come first, because IBAN[0]
            // would throw on an empty string.
            if (string.IsNullOrEmpty(IBAN) || !char.IsLetter(IBAN[0]))
                return -1;

            // Keys are the raw input, so differences in spacing or letter case produce separate
            // entries and separate adapter calls.
            if (_checkIbanCache.TryGetValue(IBAN, out int result))
                return result;
            
            // The adapter's code is returned and cached whether it signals valid or invalid.
            result = Adapter.CheckIBAN(IBAN);
            _checkIbanCache.TryAdd(IBAN, result);
            return result;
        }

        public ICheckIbanBicResponse CheckSepaBankAccountConnection(string IBAN, string BIC)
        {
            // Not cached; each call reaches the adapter.
            return Adapter.CheckSepaBankAccountConnection(IBAN, BIC);
        }

        /// <summary>
        /// Returns a detached snapshot rather than the adapter's response object, and reuses that
        /// snapshot for repeat queries of the same bank code and account number.
        /// </summary>
        public IRetrieveIbanAndBicResponse RetrieveIbanAndBic(string sBankCode, string sAccountNumber)
        {
            // Example: bank code "10020030" and account "4711" give the key "10020030+4711". A
            // null part interpolates as an empty string, so null and "" share a key.
            string key = $"{sBankCode}+{sAccountNumber}";
            // On a hit, the shared cached instance is returned, so a caller that modified it would
            // change what later callers see.
            if (_retrieveIbanAndBicCache.TryGetValue(key, out RetrieveIbanAndBicResponseImpl result))
                return result;

            var response = Adapter.RetrieveIbanAndBic(sBankCode, sAccountNumber);
            // The snapshot must be taken before the next line disposes the adapter's response,
            // since Create reads from that response.
            result = RetrieveIbanAndBicResponseImpl.Create(response);
            // Releases the adapter's object immediately; callers only ever hold the snapshot.
            response.Dispose();

            // When two threads race on a new key, the first snapshot stored wins. The losing
            // thread still returns its own snapshot, so the two callers get different instances
            // this time only.
            _retrieveIbanAndBicCache.TryAdd(key, result);
            return result;
        }

        public string RetrieveBankname(string bic)
        {
            // Not cached; each call reaches the adapter.
            return Adapter.RetrieveBankname(bic);
        }

        public bool ValidateCreditorId(string creditorId, out string message)
        {
            // Validation and its message come directly from the adapter, with no license check.
            return Adapter.ValidateCreditorId(creditorId, out message);
        }

        public ISecurityFunction[] GetAvailableTanMethodsExt(IContact contact, IAccount account)
        {
            // The TAN methods returned are the adapter's own objects, passed on unchanged.
            return Adapter.GetAvailableTanMethodsExt(contact, account);
        }

        public IContact SetActiveTanMethod(IContact contact, IAccount account, string sTanMethode)
        {
            // Returns the contact object produced by the adapter, which may differ from the one
            // passed in.
            return Adapter.SetActiveTanMethod(contact, account, sTanMethode);
        }

        public string GetActiveTanMethod(IContact contact, IAccount account)
        {
            return Adapter.GetActiveTanMethod(contact, account);
        }

        public ICustomDictionary GetTextschluessel(string Segment)
        {
            // Forwards the segment name and returns the adapter's dictionary unchanged.
            return Adapter.GetTextschluessel(Segment);
        }

        public IGetExchangeRateResponse GetExchangeRate(string CurrencyFrom, string CurrencyTo, int Days)
        {
            // Currency codes and the day count go to the adapter unchanged, with no validation
            // here.
            return Adapter.GetExchangeRate(CurrencyFrom, CurrencyTo, Days);
        }

        public IGetSecurityPricesResponse GetSecurityPrices(IGetSecurityPricesRequest request, string Username, string Password)
        {
            // The credentials are handed to the adapter unchanged; this class does not store them.
            return Adapter.GetSecurityPrices(request, Username, Password);
        }

        /// <summary>
        /// Reading the list is wrapped so that an adapter exception is logged and yields null.
        /// Callers of the getter must therefore handle null.
        /// </summary>
        public IAccountTypeList AccountTypes
        {
            get
            {
                try
                {
                    return Adapter.AccountTypes;
                }
                catch (Exception ex)
                {
                    Log(ex);
                }
                return null;
            }
        }

        /// <summary>
        /// Same behaviour as AccountTypes: an exception is logged and the getter returns null.
        /// </summary>
        public IAccessTypeList AccessTypes
        {
            get
            {
                try
                {
                    return Adapter.AccessTypes;
                }
                catch (Exception ex)
                {
                    Log(ex);
                }
                return null;
            }
        }

        public void ResetSecurityStore()
        {
            // The vault members from here on forward directly to the adapter with no license check
            // and no exception handling.
            Adapter.ResetSecurityStore();
        }

        /// <summary>
        /// In the vault methods that follow, an account is identified by the same seven fields:
        /// name, number, bank code, currency, type, IBAN and BIC. They are passed through in this
        /// order, followed by the method-specific values.
        /// </summary>
        public bool AddTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, ISafeContentTanList tan_list)
        {
            return Adapter.AddTanList(account_name, account_number, bank_code, currency, account_type, iban, bic, tan_list);
        }

        public bool ChangeTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId, ISafeContentTanList tan_list)
        {
            return Adapter.ChangeTanList(account_name, account_number, bank_code, currency, account_type, iban, bic, TanListId, tan_list);
        }

        public ISafeContent GetContent()
        {
            // Returns the adapter's vault content object as is.
            return Adapter.GetContent();
        }

        public int Open(string path, string password)
        {
            // The integer status comes from the adapter; this class does not interpret it.
            return Adapter.Open(path, password);
        }

        public int Save()
        {
            // The integer status comes from the adapter; this class does not interpret it.
            return Adapter.Save();
        }

        public int SaveAs(string path, string password)
        {
            // The integer status comes from the adapter; this class does not interpret it.
            return Adapter.SaveAs(path, password);
        }

        public bool IsOpen()
        {
            return Adapter.IsOpen();
        }

        public void Generate()
        {
            Adapter.Generate();
        }

        public void Close()
        {
            // Closes the vault inside the adapter; it does not dispose this wrapper or the
            // adapter.
            Adapter.Close();
        }

        public int ChangePassword(string path, string passwordOld, string passwordNew)
        {
            // Returns the adapter's status unchanged; the caches and event subscriptions here are
            // unaffected.
            return Adapter.ChangePassword(path, passwordOld, passwordNew);
        }

        public bool AddAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string pin, bool doOverride)
        {
            // The PIN and the override flag are passed through with the seven identifying fields.
            return Adapter.AddAccount(account_name, account_number, bank_code, currency, account_type, iban, bic, pin, doOverride);
        }

        public bool AddTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId, string Value)
        {
            return Adapter.AddTan(account_name, account_number, bank_code, currency, account_type, iban, bic, Id, TanListId, Value);
        }

        public bool RemoveAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic)
        {
            return Adapter.RemoveAccount(account_name, account_number, bank_code, currency, account_type, iban, bic);
        }

        public bool RemoveTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId)
        {
            return Adapter.RemoveTan(account_name, account_number, bank_code, currency, account_type, iban, bic, Id, TanListId);
        }

        public bool ConsumeTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId)
        {
            return Adapter.ConsumeTan(account_name, account_number, bank_code, currency, account_type, iban, bic, Id, TanListId);
        }

        public bool ChangeTanListFlag(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId, int TanListFlag)
        {
            return Adapter.ChangeTanListFlag(account_name, account_number, bank_code, currency, account_type, iban, bic, TanListId, TanListFlag);
        }

        public bool ChangeTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId, string Value)
        {
            return Adapter.ChangeTan(account_name, account_number, bank_code, currency, account_type, iban, bic, Id, TanListId, Value);
        }

        public bool RemoveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId)
        {
            return Adapter.RemoveTanList(account_name, account_number, bank_code, currency, account_type, iban, bic, TanListId);
        }

        public bool SetActiveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId)
        {
            return Adapter.SetActiveTanList(account_name, account_number, bank_code, currency, account_type, iban, bic, TanListId);
        }

        public bool ChangePin(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string pin)
        {
            return Adapter.ChangePin(account_name, account_number, bank_code, currency, account_type, iban, bic, pin);
        }

        public bool IsAccountAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic)
        {
            return Adapter.IsAccountAvailable(account_name, account_number, bank_code, currency, account_type, iban, bic);
        }

        public string GetPin(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic)
        {
            // Returns the stored PIN as a plain string straight from the adapter.
            return Adapter.GetPin(account_name, account_number, bank_code, currency, account_type, iban, bic);
        }

        public bool IsPinAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic)
        {
            return Adapter.IsPinAvailable(account_name, account_number, bank_code, currency, account_type, iban, bic);
        }

        public bool ChangeAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string account_name_new, string account_number_new, string bank_code_new, string currency_new, int account_type_new, string iban_new, string bic_new)
        {
            // The first seven arguments locate the existing entry and the last seven hold its
            // replacement values, passed in the same field order.
            return Adapter.ChangeAccount(account_name, account_number, bank_code, currency, account_type, iban, bic, account_name_new, account_number_new, bank_code_new, currency_new, account_type_new, iban_new, bic_new);
        }

        public bool ChangeSharedId(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int SharedId)
        {
            return Adapter.ChangeSharedId(account_name, account_number, bank_code, currency, account_type, iban, bic, SharedId);
        }

        public int GetActiveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic)
        {
            return Adapter.GetActiveTanList(account_name, account_number, bank_code, currency, account_type, iban, bic);
        }

        public bool RemoveAccountById(int id)
        {
            // Unlike the other vault methods, it locates the account by numeric id instead of the
            // seven-field tuple.
            return Adapter.RemoveAccountById(id);
        }

        public int VerifyLetsTrade(bool wait)
        {
            // Passes the wait flag through and returns the adapter's code unchanged.
            return Adapter.VerifyLetsTrade(wait);
        }

        public void Dispose()
        {
            // The null-conditional call tolerates a null adapter. It does not clear the caches or
            // detach the event forwarders.
            Adapter?.Dispose();
        }

        // ------------------------------
        // IGlobalAdapterInterface2
        // ------------------------------

        public ICustomDictionary GetComponentVersions()
        {
            // Returns the adapter's version dictionary unchanged.
            return Adapter.GetComponentVersions();
        }

        // ----------------	--------------
        // IGlobalAdapterInterface3
        // ------------------------------

        public IRetrieveBicForIbanResponse RetrieveBicForIban(string iban)
        {
            // Not cached, unlike RetrieveIbanAndBic; each call reaches the adapter.
            return Adapter.RetrieveBicForIban(iban);
        }

        // ----------------	--------------
        // IGlobalAdapterInterface4
        // ------------------------------

        public void SetLogLevelExtended(LogLevelExtended logLevelExtended)
        {
            // Sets the adapter's log level; GetLogLevelExtended reads back the adapter's current
            // value rather than a copy kept here.
            Adapter.SetLogLevelExtended(logLevelExtended);
        }

        public LogLevelExtended GetLogLevelExtended()
        {
            return Adapter.GetLogLevelExtended();
        }

        #endregion BankingComponent

    }
}
