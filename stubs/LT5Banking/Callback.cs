// Stand-in für den LetsTrade-Bankingkern (LT5Banking.dll): nur die Typen und Mitglieder, die MeinGeld aufruft.

namespace LT5Banking.Callback
{
    public interface ILTCallback
    {
    }
}
