namespace Rendazo.MeinGeld.LetsTrade.Constanten
{
    /// <summary>
    /// Art der SEPA-Lastschrift
    /// </summary>
    public enum DirDebType
    {
        Frst,
        Oneoff,
        Rcur,
        Fnal
    }
}
