/*
 * Switches logging on or off, sets the log path, and sets or reads the extended LT5Banking log
 * level.
 */
using LT5Banking.Logging;

namespace Rendazo.MeinGeld.LetsTrade.Contracts
{
    /// <summary>
    /// Logging der Onlinebanking-Komponente
    /// </summary>
    public interface IMGLoggingAdapter
    {
        void EnableLog();

        void DisableLog();

        void SetLogPath(string path);

        void SetLogLevelExtended(LogLevelExtended logLevelExtended);

        LogLevelExtended GetLogLevelExtended();
    }
}
