/*
 * Converts direct-debit type values between the four-letter code strings, the integer values of
 * Constanten.DirDebType, and German display descriptions. The three static methods work
 * independently and share only the code constants, and unknown input gives a sentinel instead of
 * an exception.
 */
using Constanten = Rendazo.MeinGeld.LetsTrade.Constanten;

namespace Rendazo.MeinGeld.Services.LetsTradeInterface
{
    // ReSharper disable once UnusedType.Global
    public class DirDebMapper
    {
        public const string FRST = "FRST";
        public const string OOFF = "OOFF";
        public const string RCUR = "RCUR";
        public const string FNAL = "FNAL";

        /// <summary>
        /// Matching is exact and case-sensitive, so "frst", null or any other string falls to
        /// default and yields -1.
        /// </summary>
        public static int GetIntValue(string dirDebTyp)
        {
            switch (dirDebTyp)
            {
                case FRST:
                    return (int) Constanten.DirDebType.Frst;
                case OOFF:
                    return (int) Constanten.DirDebType.Oneoff;
                case RCUR:
                    return (int) Constanten.DirDebType.Rcur;
                case FNAL:
                    return (int) Constanten.DirDebType.Fnal;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// This is the inverse of GetIntValue for the four known values, so they round-trip; -1 or
        /// any other unknown int gives string.Empty.
        /// </summary>
        public static string GetStringValue(int dirDebTyp)
        {
            switch (dirDebTyp)
            {
                case (int) Constanten.DirDebType.Frst:
                    return FRST;
                case (int) Constanten.DirDebType.Oneoff:
                    return OOFF;
                case (int) Constanten.DirDebType.Rcur:
                    return RCUR;
                case (int) Constanten.DirDebType.Fnal:
                    return FNAL;
                default:
                    return string.Empty;
            }
        }

        public static string GetDescription(int dirDebTyp)
        {
            // Casting an unlisted int to the enum does not throw; it simply reaches the default
            // branch.
            switch ((Constanten.DirDebType) dirDebTyp)
            {
                case Constanten.DirDebType.Fnal:
                    return "Letztmalig";
                case Constanten.DirDebType.Frst:
                    return "Erstmalig";
                case Constanten.DirDebType.Oneoff:
                    return "Einmalig";
                case Constanten.DirDebType.Rcur:
                    return "Folgelastschrift";
                default:
                    return string.Empty;
            }
        }
    }
}
