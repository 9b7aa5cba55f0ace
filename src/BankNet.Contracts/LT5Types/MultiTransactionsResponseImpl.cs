/*
 * Extends BaseResponseImpl with dialog parameters and its own Dispose pattern for
 * multi-transaction results.
 */
using System;
using LT5Banking.Interface;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public class MultiTransactionsResponseImpl : BaseResponseImpl, IMultiTransactionsResponse
    {
        #region IDisposable Members

        /// <summary>
        /// This Dispose hides the non-virtual BaseResponseImpl.Dispose. Through a
        /// BaseResponseImpl-typed reference, the base's empty version runs and Dispose(bool) is
        /// skipped.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

        public IDialogParameters DialogParameters { get; set; }
    }
}
