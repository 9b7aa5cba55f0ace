/*
 * Readers for bank data: three of them return an IAccountMovementsResponse from a serialized
 * string, a CAMT file or an MT940 file. ImportSepa reads an XML path and also returns a message.
 */
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    /// <summary>
    /// Import von Umsätzen und SEPA-Dateien
    /// </summary>
    public interface IMGImportAdapter
    {
        IAccountMovementsResponse DeserializeAccountMovementsResponse(string serializedMovements);

        IAccountMovementsResponse ReadCamt(string filename);

        IAccountMovementsResponse ReadMT940(string filename);

        ISepaImportResponse ImportSepa(string xmlPath, out string sMessage);
    }
}
