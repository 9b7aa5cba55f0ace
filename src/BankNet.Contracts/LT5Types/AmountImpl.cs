/*
 * A monetary amount as a decimal value paired with a currency string that is not checked against
 * any code list.
 */
using System;
using LT5Banking.Interface;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public sealed class AmountImpl : IAmount
    {
        #region IAmount Members
        public decimal Value { get; set; }
        public string Currency { get; set; }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
