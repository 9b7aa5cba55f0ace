/*
 * A GlobalAdapter wraps an ErrorAdapter directly, without loading the kernel, and must refuse
 * guarded transactions because no licence is present. Each refusal is a response of the call's own
 * type with TransactionResult 1 and the expired-usage message, while the out message stays empty.
 */
using Rendazo.MeinGeld.LetsTrade.Contracts;
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types;
using Xunit;

namespace Rendazo.MeinGeld.LetsTrade.Tests
{
    public class LicenseGuardTests
    {
        [Fact]
        public void GuardedTransactions_AreRefusedWithoutLicence()
        {
            var adapter = new GlobalAdapter(new ErrorAdapter());

            // The refusal text sits in the response's Message, not in the out parameter, which is
            // empty.
            var balance = adapter.AccountBalance(new AccountBalanceRequestImpl(), out string message);
            Assert.Equal(1, balance.TransactionResult);
            Assert.StartsWith("Die Nutzungsperiode von MeinGeld ist abgelaufen.", balance.Message);
            Assert.Equal(string.Empty, message);

            // Even a null request yields a SinglePostingResponseImpl, so the refusal comes before
            // the request is used.
            var remitt = adapter.SepaSingleRemitt(null, out message);
            Assert.IsType<SinglePostingResponseImpl>(remitt);
            Assert.Equal(1, remitt.TransactionResult);
            Assert.StartsWith("Die Nutzungsperiode von MeinGeld ist abgelaufen.", remitt.Message);
        }
    }
}
