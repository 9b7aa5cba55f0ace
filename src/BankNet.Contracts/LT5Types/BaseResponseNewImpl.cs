/*
 * Adds dialog parameters to BaseResponseImpl to satisfy IBaseResponseNew; it has no logic of its
 * own.
 */
using LT5Banking.Interface;
using LT5Banking.Response;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public sealed class BaseResponseNewImpl : BaseResponseImpl, IBaseResponseNew
    {
        #region IBaseResponseNew Members

        public IDialogParameters DialogParameters { get; set; }

        #endregion
    }
}
