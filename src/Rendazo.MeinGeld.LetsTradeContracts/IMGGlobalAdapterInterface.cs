/*
 * Joins the banking, validation, vault, import, logging and factory contracts with IDisposable
 * into one adapter type. It adds events typed by LT5Banking delegates for PIN, TAN, chipcard, key
 * file, answer, TAN list, proxy and tech DB requests. It also adds callback registration, contact
 * and tech DB helpers, TAN method selection, and the account-type and access-type lists.
 */
using System;
using LT5Banking.Callback;
using LT5Banking.Interface;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    /// <summary>
    /// Adapter von MeinGeld für LetsTrade: Ereignisse, Kontotypen, Zugangsarten und die übrigen Aufrufe
    /// </summary>
    public interface IMGGlobalAdapterInterface : IMGBankingAdapter, IMGValidationAdapter, IMGDatentresorAdapter, IMGImportAdapter, IMGLoggingAdapter, IMGFactoryAdapter, IDisposable
    {
        event QueryPinDelegate QueryPin;

        event LoadTechDbDelegate LoadTechDB;

        event QueryTanDelegate QueryTan;

        event QueryChipcardDelegate QueryChipcard;

        event QueryKeyFileDelegate QueryKeyFile;

        event QueryNewPinDelegate QueryNewPin;

        event QueryAnswerDelegate QueryAnswer;

        event QueryNewTanListDelegate NewTanList;

        event ProxyAuthentificationDelegate ProxyAuthentification;

        event ChipcardContactSetupDelegate ChipcardContactSetup;

        IContact GetContactByBlob(string blob);

        /// <summary>
        /// Returns a bool. UnRegisterCallback takes no argument, so it cannot name the handler to
        /// remove.
        /// </summary>
        bool RegisterCallback(ILTCallback handler);

        void UnRegisterCallback();

        IGeldkarteContent GetContentGeldkarte();

        void ChipcardReaderSetup();

        void SetFeature(string key, object value);

        void SetProperties(string key, object value);

        void SetStickPath(string sPath);

        DateTime GetSignDate();

        void InitContactStore();

        IContact[] ExecuteTechDbConversion();

        IContact GetTechDbContact(IAccount accountData);

        string CreateBlobFromBookings(string[] _stringList, DateTime _grenztag, int methode);

        int CompareContacts(IContact first, IContact second);

        bool EqualContactContent(IContact first, IContact second);

        ISecurityFunction[] GetAvailableTanMethodsExt(IContact contact, IAccount account);

        /// <summary>
        /// Returns an IContact rather than void, so the result comes back as a contact object.
        /// </summary>
        IContact SetActiveTanMethod(IContact contact, IAccount account, string sTanMethode);

        string GetActiveTanMethod(IContact contact, IAccount account);

        ICustomDictionary GetTextschluessel(string Segment);

        IAccountTypeList AccountTypes { get; }

        IAccessTypeList AccessTypes { get; }

        /// <summary>
        /// The wait flag is the only input, and the result is an int code.
        /// </summary>
        int VerifyLetsTrade(bool wait);

        ICustomDictionary GetComponentVersions();
    }
}
