/*
 * Writes log text through System.Diagnostics.Trace, so it reaches whatever Trace listeners are
 * configured.
 */
using System;
using System.Diagnostics;
using Rendazo.Utils.Interfaces;

namespace Rendazo.Utils.Classes
{
    /// <summary>
    /// Standard-Logging, schreibt die Einträge über System.Diagnostics.Trace
    /// </summary>
    public static class DefaultLogging
    {
        public static void Log(RendazoLoggingCategory category, string text)
        {
            // The enum name, "Debug" or "Business", becomes the Trace category.
            Trace.WriteLine(text, category.ToString());
        }

        public static void Log(Exception ex)
        {
            // ToString includes the type, the message and the stack trace, all under the category
            // "Exception".
            Trace.WriteLine(ex.ToString(), "Exception");
        }

        public static void LogExceptionMessage(string text)
        {
            // Writes only the given text under the same "Exception" category.
            Trace.WriteLine(text, "Exception");
        }
    }
}
