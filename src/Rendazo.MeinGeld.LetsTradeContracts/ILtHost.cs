using System;
using LT5Banking.Interface.GlobalAdapter;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    public delegate void LoadFailedDelegate(object sender, EventArgs e);

    /// <summary>
    /// Host, der LetsTrade lädt, entlädt und den Adapter des Kerns liefert
    /// </summary>
    public interface ILtHost
    {
        event EventHandler AppDomainUnloaded;

        bool LetsTradeLoaded { get; }

        void Load();

        void Unload();

        IGlobalAdapterInterface9 GetAdapter();
    }
}
