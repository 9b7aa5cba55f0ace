using System.Collections.Generic;
using System.Globalization;
using Rendazo.MeinGeld.LetsTrade.Constanten;
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types;
using Rendazo.Utils.Classes;
using LT5Banking.Interface;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    public class AccessTypeFactory
    {
        /// <summary>
        /// Enumerations-Wert, der nicht für die Schnittstellenroutinen unseres Libraries
        /// in den LetsTrade-Core funktioniert, auf den für das Library gültigen Wert abbilden.
        /// Wir setzen hier die LT-Schnittstellen-Werte ein. StarMoney hat den Kontotyp jeweils
        /// mit 100er-Schritten hochgezählt und die BufferKontoArt mit dem Value z.B. 201 addiert.
        /// D.h. z.B. ein BankenKontoArt 202T ist 200A + 002.
        /// Achtung: die 100er Zahlen sind auch die Werte für die Enums TYPE* bei Starmoney Business
        ///
        /// Der Wert 6 wird nicht mehr verwendet! Daher landet er auf 0
        /// 
        /// Die ersten Axxx kommen von Definitionen im Webserver, die 5xxx Werte von Schnittstellenfunktionen
        /// 
        /// </summary>
        private static readonly Dictionary<int, int> _mappingDict =
            new Dictionary<int, int> {{2, 200}, {7, 100}, {4, 500}, {1, 300}, {3, 700}, {5, 800}};

        /// <summary>
        /// Die von LetsTrade verwendeten Konstantenwerte
        /// </summary>
        public static IAccessType GetLtAccessType(int enumValue)
        {
            // Any exception is logged and swallowed, so this method does not throw to its callers.
            try
            {
                int libValue;
                if (!_mappingDict.TryGetValue(enumValue, out libValue))
                {
                    // Values without a mapping are looked up unchanged, e.g. 9 searches for ID 9
                    // while 7 searches for 100.
                    libValue = enumValue;
                }

                var imgGlobalAdapterInterface = LetsTradeApp.Instance.GetAdapter();
                if (imgGlobalAdapterInterface != null)
                {
                    using (IAccessTypeList accessTypes = imgGlobalAdapterInterface.AccessTypes)
                    {
                        if (accessTypes != null)
                            for (int i = 0; i < accessTypes.Count; i++)
                            {
                                IAccessType at = accessTypes[i];
                                // The first entry with a matching ID wins; null entries are
                                // skipped.
                                if ((at != null) && (at.ID == libValue))
                                {
                                    return at;
                                }
                            }
                    }
                }

                DefaultLogging.LogExceptionMessage(string.Format(CultureInfo.CurrentCulture, "AccessType mit der ID {0} wurde nicht gefunden", enumValue));
            }
            catch (System.Exception e)
            {
                DefaultLogging.Log(e);
            }

            // Reached when there is no adapter, no list, no match or an exception, so callers
            // always get an object. It carries the unmapped enumValue, e.g. 2 stays 2 here
            // although the lookup used 200.
            return new AccessTypeImpl {ID = enumValue, WebserviceDescription = "Nicht bekannt"};
        }
    }
}
