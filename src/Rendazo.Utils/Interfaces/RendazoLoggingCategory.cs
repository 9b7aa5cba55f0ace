/*
 * Log categories; DefaultLogging writes their names as the Trace category.
 */
namespace Rendazo.Utils.Interfaces
{
    public enum RendazoLoggingCategory
    {
        Debug,
        Business
    }
}
