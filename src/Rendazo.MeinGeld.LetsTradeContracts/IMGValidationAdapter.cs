/*
 * Checks and lookups for bank details. The Check methods for account number, BIC and IBAN return
 * int codes. The other members return LT5Banking responses or strings, and ValidateCreditorId
 * returns a bool with a message.
 */
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    /// <summary>
    /// Prüfungen und Ermittlung von Bankverbindungen
    /// </summary>
    public interface IMGValidationAdapter
    {
        int CheckKontoNr(string BLZ, string KontoNr);

        int CheckBIC(string BIC);

        /// <summary>
        /// The example program reads 0 as valid and any other value as invalid.
        /// </summary>
        int CheckIBAN(string IBAN);

        ICheckIbanBicResponse CheckSepaBankAccountConnection(string IBAN, string BIC);

        IRetrieveIbanAndBicResponse RetrieveIbanAndBic(string sBankCode, string sAccountNumber);

        string RetrieveBankname(string bic);

        bool ValidateCreditorId(string creditorId, out string message);

        IRetrieveBicForIbanResponse RetrieveBicForIban(string iban);
    }
}
