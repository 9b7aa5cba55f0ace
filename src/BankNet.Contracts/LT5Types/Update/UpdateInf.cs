/*
 * Empty class with no members, so an instance carries no data.
 */
namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types.Update
{
    public class UpdateInf
    {
    }
}
