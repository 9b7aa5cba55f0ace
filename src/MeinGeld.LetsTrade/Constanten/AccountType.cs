namespace Rendazo.MeinGeld.LetsTrade.Constanten
{
    /// <summary>
    /// MeinGeld-Kontotyp (MGAccountType), die Typ-Spalte der Tabelle `KontoTyp`
    /// </summary>
    public enum AccountType
    {
    }
}
