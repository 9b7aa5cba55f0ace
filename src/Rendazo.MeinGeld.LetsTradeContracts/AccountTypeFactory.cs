using System.Collections.Generic;
using LT5Banking.Interface;
using Rendazo.MeinGeld.LetsTrade.Constanten;
using Rendazo.Utils.Classes;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    public class AccountTypeFactory
    {
        /// <summary>
        /// Der AccountType (MGAccountType), wie er von unserer MeinGeld-Schnittstelle, also dem Contracts-Projekt, verwendet wird, auf den im LetsTrade-Core zu verwendenden Typ abbilden.
        /// Die linke (MGAccountType) Spalte ist die Typ-Spalte in der `KontoTyp`-Tabelle.
        /// Die rechte (StarmoneyAccountTypeId) Spalte ist die `KontoTypId`-Spalte ebenda in der Datenbank.
        /// </summary>
        /// <remarks>
        /// Der Fremdschlüssel ist in der Rendazo-Datenbank in der Tabelle `Konten` die Spalte `Typ` !
        /// </remarks>
        private static readonly Dictionary<int, int> _mappingDict = new Dictionary<int, int>
            {
                { 101, 100 },
                { 102, 110 },
                { 204, 120 },
                { 202, 130 },
                { 103, 140 },
                { 105, 150 },
                { 304, 160 },
                { 301, 180 },
                { 303, 190 },
                { 601, 200 },
                { 201, 210 },
                { 206, 220 },
                { 401, 230 },
                { 501, 240 },
                { 106, 250 }
            };

        /// <summary>
        /// Die von Finanzbot verwendeten Konstantenwerte aus tblKontenTyp
        /// Fremdschlüssel in der Rendazo-Datenbank in der Tabelle `Konten` die Spalte `Art` !
        /// </summary>
        private static readonly Dictionary<int, int> _fbAccountTypes = new Dictionary<int, int>
            {
                {100, 101},
                {101, 202},
                {102, 201},
                {103, 303},
                {104, 301},
                {105, 204},
                {150, 501},
                {250, 101},
                {300, 106},
                {400, 105},
                {401, 105},
                {500, 102},
                {601, 601}
            };

        /// <summary>
        /// This is a reverse lookup through _mappingDict. It takes the MG key whose core ID equals
        /// the given type's ID, so ID 120 gives 204. It returns -1 if the adapter has no list, the
        /// ID is not in that list, or no key maps to it.
        /// </summary>
        public static int GetMgAccountType(IAccountType ltAccountType)
        {
            // Null input throws instead of returning -1 like the other not-found cases.
            if (ltAccountType == null)
            {
                throw new ValueNullException();
            }

            IAccountTypeList accountTypes = LetsTradeApp.Instance.GetAdapter().AccountTypes;

            if (accountTypes == null)
            {
                // Das sollte eigentlich nie passieren!
                return -1;
            }

            try
            {
                for (int i = 0; i < accountTypes.Count; i++)
                {
                    IAccountType at = accountTypes[i];
                    if (at.ID == ltAccountType.ID)
                    {
                        // The values in _mappingDict are unique, so the first key found is the
                        // only one.
                        foreach (KeyValuePair<int, int> kvp in _mappingDict)
                            if (kvp.Value == at.ID)
                                return kvp.Key;
                    }
                }
            }
            finally
            {
                // The list is disposed on every exit, including the early return from inside the
                // loop.
                accountTypes.Dispose();
            }

            return -1;
        }

        public static int MapFbAccountType(int fbAccountType)
        {
            int mgAccountType;
            // Numbers without an entry come back unchanged, so 999 gives 999. Listed numbers are
            // replaced, so 100 gives 101. Several inputs share one result, as 400 and 401 both
            // give 105.
            return _fbAccountTypes.TryGetValue(fbAccountType, out mgAccountType) ? mgAccountType : fbAccountType;
        }

        /// <summary>
        /// Andere MeinGeld-MG-Typen, in die der Kontotyp <paramref name="type"/> umgewandelt werden kann
        /// </summary>
        /// <remarks>
        /// Je nach Lizenz kann ein Konto eines bestimmten Typs nur in einen anderen umgewandelt bzw. verschoben oder importiert werden
        /// </remarks>
        public static IList<AccountType> GetPossibleAccountTypes(AccountType type)
        {
            var result = new List<AccountType>();

            // Only the listed types keep their own type as the single choice. Every other value,
            // including ones not listed, gets the same fixed eight types. That list can contain
            // the input itself: 101 gives 101, 102, 105, 303, 201, 202, 301, 304.
            switch ((int)type)
            {
                case 0:
                case 103:
                case 106:
                case 204:
                case 205:
                case 206:
                case 401:
                case 402:
                case 501:
                case 502:
                case 601:
                    result.Add(type);
                    break;
                default:
                    result.Add((AccountType)101);
                    result.Add((AccountType)102);
                    result.Add((AccountType)105);
                    result.Add((AccountType)303);

                    result.Add((AccountType)201);
                    result.Add((AccountType)202);
                    result.Add((AccountType)301);
                    result.Add((AccountType)304);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Maps an MG type to the core's entry, so 204 gives the entry with ID 120. It returns null
        /// if the type is not in _mappingDict, the adapter has no list, or no entry has that ID.
        /// </summary>
        public static IAccountType GetLtAccountType(int kontotypId)
        {
            if (_mappingDict.TryGetValue(kontotypId, out int libValue))
            {
                IAccountTypeList accountTypes = LetsTradeApp.Instance.GetAdapter().AccountTypes;

                if (accountTypes == null)
                {
                    return null;
                }

                try
                {
                    for (int i = 0; i < accountTypes.Count; i++)
                    {
                        IAccountType at = accountTypes[i];

                        if (at.ID == libValue)
                        {
                            return at;
                        }
                    }
                }
                finally
                {
                    accountTypes.Dispose();
                }
            }

            return null;
        }
    }
}
