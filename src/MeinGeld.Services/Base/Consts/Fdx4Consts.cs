namespace Rendazo.MeinGeld.Services.Base.Consts
{
    public static class Fdx4Consts
    {
        /// <summary>
        /// MeinGeld ist kein Fdx4-Produkt
        /// </summary>
        public static readonly bool IsFdx4 = false;
    }
}
