using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Permissions;
using System.Threading.Tasks;
using System.Windows;
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types.Update;
using Rendazo.MeinGeld.Services.Base.Consts;
using Rendazo.Utils.Classes;
using Rendazo.Utils.Interfaces;
using LT5Banking.Interface;
using LT5Banking.Interface.GlobalAdapter;
using LT5Banking.Request;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    /// <summary>
    /// Wrapper für die Haupt-Komponente von Lets-Trade (Logikschicht)
    /// </summary>
    public class LetsTradeApp : MarshalByRefObject, IDisposable
    {
        #region Events(Delegates,EventArgs,..)

        /// <summary>
        /// Wird gesendet wenn LetsTrade nicht geladen werden konnte.
        /// Möglicherweise wird LetsTrade vorher geladen.
        /// </summary>
        public static event LoadFailedDelegate LoadFailed;

        #endregion // Events(Delegates,EventArgs,..)

        #region constants

        /// <summary>
        /// Der Name der LtDll
        /// </summary>
        public const string LtAssemblyName = "LT5Banking.dll";
        /// <summary>
        /// Der Name von LT5Common.dll
        /// </summary>
        public const string LT5Common = "LT5Common.dll";

        /// <summary>
        /// Pfad zu den LT-Dateien im Installationsverzeichnis
        /// </summary>
        public const string LtPath = "LT";

        #endregion // constants

        #region static operation

        /// <summary>
        /// This is set only by CreateInstance. It stays null until then.
        /// </summary>
        private static LetsTradeApp _instance;
        /// <summary>
        /// This is the background load task from LoadAsync. It is null if only Load was used.
        /// </summary>
        private static Task _tsk;

        /// <summary>
        /// This is built lazily by GetAdapter. It is cleared on AppDomain unload and on Dispose, so
        /// the next GetAdapter call builds a new one.
        /// </summary>
        private GlobalAdapter _globalAdapter;

        #endregion // static operation

        #region Hostobjekt

        /// <summary>
        /// This is assigned in CreateInstance before the constructor runs, because the constructor
        /// subscribes to its unload event.
        /// </summary>
        public static ILtHost LetsTradeHost { get; private set; }

        #endregion

        #region properties

        /// <summary>
        /// Instance, um die statischen Methoden zu nutzen
        /// </summary>
        public static LetsTradeApp Instance
        {
            // This blocks the caller until a running LoadAsync task ends. A faulted task makes
            // Wait throw AggregateException here.
            get
            {
                if (_tsk != null && !_tsk.IsCompleted)
                    _tsk.Wait();
                return _instance;
            }
        }

        /// <summary>
        /// Stellt fest, ob wir Admin-Rechte benötigen.
        /// </summary>
        public static bool NeedsAdminRights
        {
            // This probes write access by creating and deleting a random file in the LT folder.
            // Only UnauthorizedAccessException counts as needing admin rights; any other failure,
            // such as a missing folder, reports false.
            get
            {
                try
                {
                    var ltDir = Path.Combine(Rendazo.Utils.Classes.Utils.GetExecutingDirectory(), LtPath);
                    var ltTempFile = Path.GetRandomFileName();
                    var ltTempFileName = Path.Combine(ltDir, ltTempFile);

                    using (var fs = File.Create(ltTempFileName))
                    {
                        // This writes the 100 byte values 0 to 99. The loop stops before the byte
                        // counter could wrap.
                        for (byte b = 0; b < 100; b++)
                            fs.WriteByte(b);
                    }

                    // The probe file is removed before reporting false, so no file is left behind.
                    // A delete refused with UnauthorizedAccessException still yields true.
                    File.Delete(ltTempFileName);
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        #endregion // properties

        #region Methods(constructor,incl.custom)

        //Einzige instanz der def. Klasse erstellen
        //Konstruktor ist immer private
        private LetsTradeApp()
        {
            // This requires LetsTradeHost to be set already, which is why construction happens
            // only through CreateInstance.
            LetsTradeHost.AppDomainUnloaded += LetsTradeHostOnAppDomainUnloaded;
        }


        /// <summary>
        /// A null host throws before any state changes. A second call replaces both host and
        /// instance without disposing the previous instance.
        /// </summary>
        public static void CreateInstance(ILtHost host)
        {
            if (host == null)
                throw new InvalidOperationException("LetsTradeHost must be set before accessing the Instance object.");

            LetsTradeHost = host;
            _instance = new LetsTradeApp();
        }

        /// <summary>
        /// The warning handler is removed while _globalAdapter still references the ErrorAdapter,
        /// and only then is the cache dropped. The adapter is not disposed here.
        /// </summary>
        private void LetsTradeHostOnAppDomainUnloaded(object sender, EventArgs eventArgs)
        {
            UnregisterShowWarningEvent();

            _globalAdapter = null;
        }

        private void UnregisterShowWarningEvent()
        {
            // Only the ErrorAdapter fallback had the handler attached. A real adapter gives null
            // here, so nothing is removed.
            var errorAdapter = _globalAdapter?.Adapter as ErrorAdapter;
            if (errorAdapter != null)
                errorAdapter.ShowWarning -= OnErrorAdapterShowWarning;
        }

        /// <summary>
        /// Lädt Lets-Trade Asynchron, mit der Methode WaitForLetsTrade kann man prüfen ob
        /// Lets-Trade geladen ist
        /// </summary>
        public static void LoadAsync()
        {
            // This replaces any earlier task. Exceptions from Load stay inside the task and
            // surface through Instance or WaitForLetsTrade.
            _tsk = Task.Run(()  =>
            {
                Load();
            });
        }

        /// <summary>
        /// Lädt LetsTrade synchron d.h. diese Methode wartet bis alle Assemblys geladen sind
        /// </summary>
        public static void Load()
        {
            // This needs CreateInstance first, otherwise LetsTradeHost is null.
            LetsTradeHost.Load();
        }

        /// <summary>
        /// abwarten bis LetsTrade geladen ist falls LetsTrade noch geladen werden soll.
        /// siehe auch LetsTradeAppDomain.WaitForLetsTradeDomain()
        /// LadeVorgang soll im Hintergrund mit Load ausgeführt werden.
        /// </summary>
        public static bool WaitForLetsTrade()
        {
            // Returns true when no load was started or the load finished without fault. Returns
            // false when waiting throws or the task faulted.
            if (_instance == null)
                throw new ValueNullException("_instance ist NULL, Bitte vorher CreateInstance aufrufen");
            if (_tsk != null)
            {
                try
                {
                    if (!_tsk.IsCompleted)
                        _tsk.Wait();
                }
                catch (Exception)
                {
                    return false;
                }
                // This catches a task that had already faulted, in which case Wait was skipped.
                if (_tsk.IsFaulted)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Adapter holen
        /// </summary>
        /// <returns></returns>
        public IMGGlobalAdapterInterface GetAdapter()
        {
            // Without a host there is no adapter. Callers must handle null, which is also returned
            // in Fdx4 mode.
            if (LetsTradeHost == null)
                return null;

            // Fdx4 consumers should not use this!
            if (Fdx4Consts.IsFdx4)
                return null;

            // An unloaded LetsTrade is only logged with the current stack trace. The method still
            // goes on to fetch or build an adapter.
            if (!LetsTradeHost.LetsTradeLoaded)
            {
                var comment = "ACHTUNG: LetsTrade ist entladen"+Environment.NewLine+Environment.StackTrace;
                DefaultLogging.Log(RendazoLoggingCategory.Debug,comment);
            }

            // The first successful call decides between the real adapter and the ErrorAdapter.
            // That choice stays cached even if LetsTrade loads later, until unload or Dispose
            // clears it.
            if (_globalAdapter == null)
            {
                IGlobalAdapterInterface9 adapter = LetsTradeHost.GetAdapter();

                // The fallback is used only when the host gives no adapter and LetsTrade is not
                // loaded. A loaded host returning null leaves a null adapter inside the wrapper.
                if (adapter == null && !LetsTradeHost.LetsTradeLoaded)
                {
                    var errorAdapter = new ErrorAdapter();

                    try
                    {
                        // Warnings from the fallback reach subscribers through the static
                        // LoadFailed event.
                        errorAdapter.ShowWarning += OnErrorAdapterShowWarning;
                        adapter = errorAdapter;
                    }
                    catch (Exception)
                    {
                        // If subscribing fails, the handler is removed again and adapter stays
                        // null.
                        errorAdapter.ShowWarning -= OnErrorAdapterShowWarning;
                    }
                }

                // This wraps whatever adapter resulted, which may be null.
                _globalAdapter = new GlobalAdapter(adapter);
            }

            return _globalAdapter;
        }

        // Löst Warnung aus, wenn LetsTrade im ErrorAdapter geladen wurde
        private void OnErrorAdapterShowWarning(object sender, EventArgs e)
        {
            // LoadFailed is static, and its sender is the singleton instance rather than the
            // adapter that warned.
            if (LoadFailed != null)
                LoadFailed(_instance, EventArgs.Empty);
        }

        /// <summary>
        /// Funktioniert nur im @AppDomain Modus diese Methode löscht die Ganze Domain zum entladen
        /// von LetsTrade
        /// </summary>
        public void UnloadAppDomain()
        {
            // The host's unload raises AppDomainUnloaded, which clears the cached adapter.
            LetsTradeHost.Unload();
        }

        /// <summary>
        /// Überprüfung, ob die Mindestversion von LetsTrade vorhanden ist
        /// Versionsstand des Files: LT5Common.dll
        /// </summary>
        /// <returns></returns>
        public static bool CheckLetsTradeVersion()
        {
            // The file version of LT\LT5Banking.dll is compared against the version of
            // LT5Common.dll in the executing directory, which acts as the minimum. A missing file
            // makes GetVersionInfo throw.
            string filePath = Path.Combine(Rendazo.Utils.Classes.Utils.GetExecutingDirectory(), LtPath, LtAssemblyName);
            var ltFileVersionInfo = FileVersionInfo.GetVersionInfo(filePath);
            // Without a file version the check fails instead of parsing an empty string.
            if(String.IsNullOrEmpty(ltFileVersionInfo.FileVersion))
                return false;

            var ltVersion = Version.Parse(ltFileVersionInfo.FileVersion);
            var ltMinVersion = GetLtMinVersion();

            // same version or newer
            return ltVersion.CompareTo(ltMinVersion) >= 0;
        }

        private static Version GetLtMinVersion()
        {
            // This has no empty-version guard, so a missing version on LT5Common.dll makes
            // Version.Parse throw.
            return Version.Parse(FileVersionInfo.GetVersionInfo(Path.Combine(Rendazo.Utils.Classes.Utils.GetExecutingDirectory(), LT5Common)).FileVersion);
        }

        #endregion // Methods(constructor,incl.custom)

        #region Members of IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the managed path does work. The handler is removed before the adapter is disposed,
        /// and the field is nulled so a repeated Dispose does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing || _globalAdapter == null) return;

            UnregisterShowWarningEvent();

            _globalAdapter.Dispose();
            _globalAdapter = null;
        }
        #endregion // Members of IDisposable
    }
}
