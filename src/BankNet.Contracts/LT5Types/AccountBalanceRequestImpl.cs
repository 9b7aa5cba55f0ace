/*
 * A mutable request for an account balance query, carrying dialog parameters, the account, PIN,
 * security function and a keep-connection flag as unchecked auto-properties. Dispose releases
 * nothing.
 */
using System;
using LT5Banking.Interface;
using LT5Banking.Request;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public class AccountBalanceRequestImpl : IAccountBalanceRequest
    {
        #region IAccountBalanceRequest Members

        public IDialogParameters DialogParameters { get; set; }

        public IAccount Account { get; set; }

        public string Pin { get; set; }

        public string SecurityFunction { get; set; }

        public bool HoldConnection { get; set; }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
