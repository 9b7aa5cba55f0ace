namespace Rendazo.MeinGeld.Services.LicenseAccess
{
    public enum TransactionTypes
    {
        BankingTransactions
    }

    /// <summary>
    /// Lizenzprüfung von MeinGeld. Es ist keine Lizenz installiert: Onlinebanking ist nicht freigeschaltet.
    /// </summary>
    public static class LicenseService
    {
        public static ProduktConfig ProduktConfig { get; } = new ProduktConfig();

        public static bool CheckIfBankingAllowed()
        {
            // ohne Lizenz keine Nutzungsperiode
            return false;
        }
    }

    public class ProduktConfig
    {
        public string ApplikationsName => "MeinGeld";

        public ProduktFeatures Features { get; } = new ProduktFeatures();
    }

    public class ProduktFeatures
    {
        public bool IsAllowed(TransactionTypes transactionType)
        {
            // ohne Lizenz ist keine Funktion freigeschaltet
            return false;
        }
    }
}
