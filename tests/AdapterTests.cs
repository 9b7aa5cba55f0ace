/*
 * Runs the adapter that LetsTradeApp hands out after the kernel has been loaded, and captures
 * everything written through Trace so tests can assert on logged text. xUnit creates a new
 * instance for every test, so each test starts the kernel in the constructor and stops it again in
 * Dispose. The tests cover IBAN and BIC checks and the reuse of retrieved results, the relaying of
 * events to several handlers, the error answers given when the kernel fails, and the two factories
 * that translate IDs to kernel types.
 */
using System;
using System.Diagnostics;
using LT5Banking.Interface;
using Rendazo.MeinGeld.LetsTrade.Contracts;
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types;
using Rendazo.Utils.Classes;
using Xunit;

namespace Rendazo.MeinGeld.LetsTrade.Tests
{
    /// <summary>
    /// Die Aufgaben des Adapters, nachdem das Programm LetsTrade über LetsTradeAppDomain geladen hat
    /// </summary>
    public class AdapterTests : IDisposable
    {
        /// <summary>
        /// Tests compare only the start of a message with this text, so further detail may follow
        /// it.
        /// </summary>
        private const string BankingExceptionMessage = "Bei der Onlinebanking-Komponente ist ein Fehler aufgetreten.";

        private readonly IMGGlobalAdapterInterface _adapter;
        /// <summary>
        /// Collects all Trace output for one test; it is registered in the constructor and removed
        /// in Dispose, so listeners do not pile up across tests.
        /// </summary>
        private readonly StringTraceListener _log = new StringTraceListener();

        /// <summary>
        /// Appends every write to one string that grows for the life of the test instance;
        /// assertions search it with Contains.
        /// </summary>
        private sealed class StringTraceListener : TraceListener
        {
            public string Text = string.Empty;
            public override void Write(string message) => Text += message;
            public override void WriteLine(string message) => Text += message + Environment.NewLine;
        }

        /// <summary>
        /// An account type with ID 999, used to check that GetMgAccountType answers -1 for a type
        /// the kernel does not map.
        /// </summary>
        private sealed class UnknownAccountType : IAccountType
        {
            public int ID => 999;
        }

        /// <summary>
        /// The listener is added only after the kernel has started, so output written during the
        /// start is not captured.
        /// </summary>
        public AdapterTests()
        {
            LetsTradeAppTests.StartLetsTrade();
            _adapter = LetsTradeApp.Instance.GetAdapter();
            Trace.Listeners.Add(_log);
        }

        /// <summary>
        /// Undoes the constructor in reverse order: the listener is removed first, then the kernel
        /// is stopped.
        /// </summary>
        public void Dispose()
        {
            Trace.Listeners.Remove(_log);
            LetsTradeAppTests.StopLetsTrade();
        }

        [Fact]
        public void Validation_ChecksIbanAndBic_AndCachesRetrievedIban()
        {
            // A valid IBAN gives 0. Changing only its last digit, passing null, passing an empty
            // string or dropping the country prefix must each give -1.
            Assert.Equal(0, _adapter.CheckIBAN("DE89370400440532013000"));
            Assert.Equal(-1, _adapter.CheckIBAN("DE89370400440532013001"));
            Assert.Equal(-1, _adapter.CheckIBAN(null));
            Assert.Equal(-1, _adapter.CheckIBAN(string.Empty));
            Assert.Equal(-1, _adapter.CheckIBAN("89370400440532013000"));
            Assert.Equal(0, _adapter.CheckBIC("COBADEFFXXX"));
            Assert.Equal(-1, _adapter.CheckBIC("COBA-DE"));

            // Asking twice with the same bank code and account number must return the very same
            // object (Assert.Same), not just an equal one.
            var first = _adapter.RetrieveIbanAndBic("37040044", "532013000");
            Assert.Equal("DE89370400440532013000", first.IBAN);
            Assert.True(first.Success);
            Assert.Same(first, _adapter.RetrieveIbanAndBic("37040044", "532013000"));
        }

        [Fact]
        public void Events_ReachTheProgram_OncePerHandler_AndAThrowingHandlerIsLogged()
        {
            var pinQueries = 0;
            var techDbLoads = 0;
            _adapter.QueryPin += args => pinQueries++;
            // Two LoadTechDB handlers are attached, but only the first one counts. The expected
            // count of 1 shows that this handler ran exactly once.
            _adapter.LoadTechDB += (out string techdb) =>
            {
                techDbLoads++;
                techdb = "techdb";
                return true;
            };
            _adapter.LoadTechDB += (out string techdb) =>
            {
                techdb = "techdb";
                return true;
            };
            // This handler is attached after the counting QueryPin handler. The test expects its
            // exception to end up in the trace log while the counting handler still runs once.
            QueryPinDelegate throwing = args => throw new InvalidOperationException("Handler fehlgeschlagen");
            _adapter.QueryPin += throwing;

            // InitContactStore and a Synchronize with a null contact must raise the events, yet
            // the sync itself fails: the contact is null and the message carries the banking error
            // prefix.
            _adapter.InitContactStore();
            var contact = _adapter.Synchronize(null, out string message);

            Assert.Equal(1, techDbLoads);
            Assert.Equal(1, pinQueries);
            Assert.Contains("Handler fehlgeschlagen", _log.Text);
            Assert.Null(contact);
            Assert.StartsWith(BankingExceptionMessage, message);

            // Der übrige Handler hört weiter, wenn einer sich abmeldet
            _adapter.QueryPin -= throwing;
            // After the throwing handler is removed, a second Synchronize raises QueryPin again,
            // so the counter goes from 1 to 2.
            _adapter.Synchronize(null, out message);
            Assert.Equal(2, pinQueries);
        }

        [Fact]
        public void OnlineCalls_AnswerTheProjectsErrorWhenTheKernelFails()
        {
            Assert.Null(_adapter.Synchronize(null, out string message));
            Assert.StartsWith(BankingExceptionMessage, message);

            // A failing list call reports its failure inside the response: TransactionResult is 1,
            // and the same prefixed text appears in the response's Message and in the out
            // parameter. The trace names NotSupportedException as the kernel's failure.
            var orders = _adapter.SEPADirDebList(_adapter.CreateOutstandingOrdersRequest(), out message);
            Assert.Equal(1, orders.TransactionResult);
            Assert.StartsWith(BankingExceptionMessage, orders.Message);
            Assert.StartsWith(BankingExceptionMessage, message);
            Assert.Contains("NotSupportedException", _log.Text);
        }

        [Fact]
        public void AccessTypeFactory_FindsKernelType_OrAnswersUnknown()
        {
            // Input ID 2 resolves to the kernel's own type with ID 200, not to the AccessTypeImpl
            // fallback.
            var known = AccessTypeFactory.GetLtAccessType(2);
            Assert.IsNotType<AccessTypeImpl>(known);
            Assert.Equal(200, known.ID);

            // For an ID the kernel lacks, the factory builds an AccessTypeImpl that keeps the
            // requested ID 6, reports "Nicht bekannt" and writes a trace line instead of throwing.
            var unknown = Assert.IsType<AccessTypeImpl>(AccessTypeFactory.GetLtAccessType(6));
            Assert.Equal(6, unknown.ID);
            Assert.Equal("Nicht bekannt", unknown.WebserviceDescription);
            Assert.Contains("AccessType mit der ID 6 wurde nicht gefunden", _log.Text);
        }

        [Fact]
        public void AccountTypeFactory_MapsBothWaysThroughTheKernel()
        {
            // Round trip through the kernel: MeinGeld type 204 maps to kernel ID 120, and that
            // kernel type maps back to 204.
            var ltType = AccountTypeFactory.GetLtAccountType(204);
            Assert.Equal(120, ltType.ID);
            Assert.Equal(204, AccountTypeFactory.GetMgAccountType(ltType));

            // The three failure modes differ: an unknown MeinGeld ID gives null, an unknown kernel
            // type gives -1, and a null type throws ValueNullException.
            Assert.Null(AccountTypeFactory.GetLtAccountType(999));
            Assert.Equal(-1, AccountTypeFactory.GetMgAccountType(new UnknownAccountType()));
            Assert.Throws<ValueNullException>(() => AccountTypeFactory.GetMgAccountType(null));
        }

        [Fact]
        public void PassThrough_AnswersWhatTheKernelAnswered()
        {
            // ErrorAdapter gäbe ein neues AccountImpl zurück, der Kern gibt nichts
            Assert.Null(_adapter.CreateAccount());
        }
    }
}
