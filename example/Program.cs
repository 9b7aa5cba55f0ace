/*
 * Console walk-through of the LetsTrade wrapper: it creates the app with a LetsTradeAppDomain
 * host, starts loading, waits, prints the version and admin-rights checks, checks each
 * command-line argument with CheckIBAN, looks up two core types, requests one account balance, and
 * finally unloads the domain before disposing the instance. The adapter is fetched and used only
 * after WaitForLetsTrade has returned.
 */
using System;
using Rendazo.MeinGeld.LetsTrade.Contracts;
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types;

namespace Rendazo.MeinGeld.LetsTrade.Example
{
    /// <summary>
    /// Lädt LetsTrade, prüft die Installation und die IBANs der Kommandozeile und entlädt LetsTrade wieder
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            LetsTradeApp.CreateInstance(new LetsTradeAppDomain());
            LetsTradeApp.LoadAsync();
            Console.WriteLine("LetsTrade geladen: " + LetsTradeApp.WaitForLetsTrade());
            Console.WriteLine("Mindestversion vorhanden: " + LetsTradeApp.CheckLetsTradeVersion());
            Console.WriteLine("Admin-Rechte nötig: " + LetsTradeApp.NeedsAdminRights);

            var adapter = LetsTradeApp.Instance.GetAdapter();
            foreach (var iban in args)
            {
                var result = adapter.CheckIBAN(iban);
                // The printout treats a CheckIBAN result of 0 as valid and any other value, such
                // as 1 or -1, as invalid.
                Console.WriteLine("CheckIBAN " + iban + ": " + result + (result == 0 ? " (gültig)" : " (ungültig)"));
            }

            Console.WriteLine("Zugangsart 2 im Kern: " + AccessTypeFactory.GetLtAccessType(2).ID);
            Console.WriteLine("Kontotyp 101 im Kern: " + AccountTypeFactory.GetLtAccountType(101).ID);

            var request = new AccountBalanceRequestImpl { Account = new AccountImpl { IBAN = "DE89370400440532013000" } };
            // The request carries only an IBAN, and the out message is discarded; only the
            // response's TransactionResult and Message are printed.
            var balance = adapter.AccountBalance(request, out _);
            Console.WriteLine("AccountBalance: " + balance.TransactionResult + " " + balance.Message);

            // The domain is unloaded first, and Dispose runs after it.
            LetsTradeApp.Instance.UnloadAppDomain();
            LetsTradeApp.Instance.Dispose();
        }
    }
}
