/*
 * Two-value enum that separates no exception from an unknown one.
 */
namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types.Update
{
    public enum ExceptionType
    {
        None,
        Unknown
    }
}
