/*
 * Tests the static lifecycle of LetsTradeApp: CreateInstance with a host, LoadAsync,
 * WaitForLetsTrade, then GetAdapter, and finally UnloadAppDomain followed by Dispose.
 * StartLetsTrade and StopLetsTrade hold this order and are shared with AdapterTests. FailingHost
 * makes loading fail, and a fresh AppDomain provides static state in which no instance exists yet.
 * A valid IBAN tells the kernel adapter (answer 0) apart from the fallback (answer -1).
 */
using System;
using Rendazo.MeinGeld.LetsTrade.Contracts;
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types;
using Rendazo.Utils.Classes;
using Xunit;
using LT5Banking.Interface.GlobalAdapter;

namespace Rendazo.MeinGeld.LetsTrade.Tests
{
    public class LetsTradeAppTests
    {
        /// <summary>
        /// The kernel adapter answers 0 for this IBAN and the fallback answers -1, so CheckIBAN
        /// shows which adapter is active.
        /// </summary>
        private const string ValidIban = "DE89370400440532013000";

        /// <summary>
        /// A host whose Load throws, which always reports not loaded and hands out no adapter;
        /// Unload still raises AppDomainUnloaded.
        /// </summary>
        private sealed class FailingHost : ILtHost
        {
            public event EventHandler AppDomainUnloaded;
            public bool LetsTradeLoaded => false;
            public void Load() => throw new InvalidOperationException("LetsTrade fehlt");
            public void Unload() => AppDomainUnloaded?.Invoke(this, EventArgs.Empty);
            public IGlobalAdapterInterface9 GetAdapter() => null;
        }

        /// <summary>
        /// Required order: create the instance with the real host, start loading in the background,
        /// then block until loading ends. The assert stops the calling test right here if loading
        /// failed.
        /// </summary>
        internal static void StartLetsTrade()
        {
            LetsTradeApp.CreateInstance(new LetsTradeAppDomain());
            LetsTradeApp.LoadAsync();
            Assert.True(LetsTradeApp.WaitForLetsTrade());
        }

        /// <summary>
        /// The AppDomain is unloaded before the instance is disposed.
        /// </summary>
        internal static void StopLetsTrade()
        {
            LetsTradeApp.Instance.UnloadAppDomain();
            LetsTradeApp.Instance.Dispose();
        }

        [Fact]
        public void Load_HandsOutTheKernelsAdapter()
        {
            StartLetsTrade();
            try
            {
                var adapter = LetsTradeApp.Instance.GetAdapter();
                Assert.True(LetsTradeApp.LetsTradeHost.LetsTradeLoaded);
                // Repeated GetAdapter calls must return the same object while the kernel stays
                // loaded.
                Assert.Same(adapter, LetsTradeApp.Instance.GetAdapter());
                Assert.Equal(0, adapter.CheckIBAN(ValidIban));
            }
            finally
            {
                StopLetsTrade();
            }
        }

        [Fact]
        public void Load_ErrorPaths()
        {
            // A null host is refused with InvalidOperationException rather than
            // ArgumentNullException.
            Assert.Throws<InvalidOperationException>(() => LetsTradeApp.CreateInstance(null));

            // The exception thrown by Load must not escape LoadAsync or WaitForLetsTrade; waiting
            // reports false instead.
            LetsTradeApp.CreateInstance(new FailingHost());
            LetsTradeApp.LoadAsync();
            Assert.False(LetsTradeApp.WaitForLetsTrade());
        }

        [Fact]
        public void WaitForLetsTrade_BeforeCreateInstance_Throws()
        {
            // Eine frische AppDomain: dort hat noch niemand CreateInstance aufgerufen
            var domain = AppDomain.CreateDomain("OhneInstanz", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The callback runs inside the new domain, where LetsTradeApp's static state is
                // untouched. The result comes back through SetData and GetData; if no
                // ValueNullException is thrown, GetData gives null and the assert fails.
                domain.DoCallBack(() =>
                {
                    try
                    {
                        LetsTradeApp.WaitForLetsTrade();
                    }
                    catch (ValueNullException)
                    {
                        AppDomain.CurrentDomain.SetData("thrown", true);
                    }
                });
                Assert.Equal(true, domain.GetData("thrown"));
            }
            finally
            {
                // Unloading in finally removes the extra domain even when the assert fails.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void Unload_DropsTheAdapter_AndFallsBackToErrorAdapter()
        {
            StartLetsTrade();
            var app = LetsTradeApp.Instance;
            Assert.Equal(0, app.GetAdapter().CheckIBAN(ValidIban));

            // After unloading, the host reports not loaded. GetAdapter then yields a fallback that
            // rejects the valid IBAN with -1 and has null AccessTypes.
            app.UnloadAppDomain();

            Assert.False(LetsTradeApp.LetsTradeHost.LetsTradeLoaded);
            var fallback = app.GetAdapter();
            Assert.Equal(-1, fallback.CheckIBAN(ValidIban));
            Assert.Null(fallback.AccessTypes);
            app.Dispose();
        }

        [Fact]
        public void Installation_VersionAndRights()
        {
            // In the test environment the installed version must be accepted and no admin rights
            // may be required.
            Assert.True(LetsTradeApp.CheckLetsTradeVersion());
            Assert.False(LetsTradeApp.NeedsAdminRights);
        }
    }
}
