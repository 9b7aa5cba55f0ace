using System;
using LT5Banking.Interface.GlobalAdapter;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    /// <summary>
    /// Host für LetsTrade: lädt den Kern in eine eigene AppDomain und entlädt ihn mit ihr
    /// </summary>
    public class LetsTradeAppDomain : ILtHost
    {
        /// <summary>
        /// Der Adapter des Kerns in LT5Banking.dll
        /// </summary>
        private const string LtAdapterTypeName = "LT5Banking.LetsTradeAdapter";

        private AppDomain _letsTradeDomain;
        private IGlobalAdapterInterface9 _adapter;

        public event EventHandler AppDomainUnloaded;

        public bool LetsTradeLoaded => _adapter != null;

        public void Load()
        {
            // Die Domain sucht LT5Banking im Programmverzeichnis und im Unterverzeichnis LT
            var setup = new AppDomainSetup
            {
                ApplicationBase = Rendazo.Utils.Classes.Utils.GetExecutingDirectory(),
                PrivateBinPath = LetsTradeApp.LtPath
            };
            _letsTradeDomain = AppDomain.CreateDomain("LetsTrade", null, setup);
            _adapter = (IGlobalAdapterInterface9)_letsTradeDomain.CreateInstanceAndUnwrap(
                typeof(IGlobalAdapterInterface9).Assembly.FullName, LtAdapterTypeName);
        }

        public void Unload()
        {
            if (_letsTradeDomain == null)
                return;

            _adapter = null;
            AppDomain.Unload(_letsTradeDomain);
            _letsTradeDomain = null;
            AppDomainUnloaded?.Invoke(this, EventArgs.Empty);
        }

        public IGlobalAdapterInterface9 GetAdapter()
        {
            return _adapter;
        }
    }
}
