/*
 * Contract for the data vault. File-level calls (Open, Save, SaveAs, ChangePassword) report
 * through int results, while Close and Generate return nothing. Account-level calls name an
 * account by the same seven values: name, number, bank code, currency, account type, IBAN and BIC.
 * TAN calls add a TanListId, and single-TAN calls also add a TAN Id. Most account-level members
 * return bool; GetPin returns a string and GetActiveTanList returns an int.
 */
using LT5Banking.Interface;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    /// <summary>
    /// Der Datentresor: Öffnen, Speichern, Konten, TANs und PINs
    /// </summary>
    public interface IMGDatentresorAdapter
    {
        void ResetSecurityStore();

        bool AddTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, ISafeContentTanList tan_list);

        bool ChangeTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId, ISafeContentTanList tan_list);

        ISafeContent GetContent();

        /// <summary>
        /// Takes the vault path and password and returns an int result rather than a bool.
        /// </summary>
        int Open(string path, string password);

        int Save();

        /// <summary>
        /// Takes a new path and password, while Save takes none and works on whatever is already
        /// set.
        /// </summary>
        int SaveAs(string path, string password);

        bool IsOpen();

        void Generate();

        void Close();

        /// <summary>
        /// Takes its own path argument, so it does not depend on the path passed to Open.
        /// </summary>
        int ChangePassword(string path, string passwordOld, string passwordNew);

        /// <summary>
        /// The doOverride flag is the only extra option that sets AddAccount apart from the other
        /// seven-key calls besides the PIN.
        /// </summary>
        bool AddAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string pin, bool doOverride);

        bool AddTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId, string Value);

        bool RemoveAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic);

        bool RemoveTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId);

        bool ConsumeTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId);

        bool ChangeTanListFlag(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId, int TanListFlag);

        bool ChangeTan(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int Id, int TanListId, string Value);

        bool RemoveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId);

        bool SetActiveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int TanListId);

        bool ChangePin(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string pin);

        bool IsAccountAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic);

        string GetPin(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic);

        bool IsPinAvailable(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic);

        /// <summary>
        /// The first seven arguments identify the existing account, and the next seven give its
        /// replacement values, in the same order.
        /// </summary>
        bool ChangeAccount(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, string account_name_new, string account_number_new, string bank_code_new, string currency_new, int account_type_new, string iban_new, string bic_new);

        bool ChangeSharedId(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic, int SharedId);

        /// <summary>
        /// Returns an int TanListId for the account, the same kind of value SetActiveTanList takes.
        /// </summary>
        int GetActiveTanList(string account_name, string account_number, string bank_code, string currency, int account_type, string iban, string bic);

        /// <summary>
        /// The only account call keyed by a single int id instead of the seven account values.
        /// </summary>
        bool RemoveAccountById(int id);
    }
}
