using System.IO;
using System.Reflection;

namespace Rendazo.Utils.Classes
{
    public static class Utils
    {
        /// <summary>
        /// Verzeichnis, aus dem das laufende Library geladen wurde
        /// </summary>
        public static string GetExecutingDirectory()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
    }
}
