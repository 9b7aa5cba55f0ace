/*
 * The result of an update check: a message, an availability flag, update details and the kind of
 * exception raised.
 */
using Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types.Update;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
	public class GetAvailableUpdateResult
	{
		public string Message { get;set; }
		public bool UpdateAvailable { get;set; }
		public UpdateInf UpdateInfos { get;set; }
		public ExceptionType ExceptionType { get;set; }
		/// <summary>
		/// Computed, not stored: ExceptionType.None gives false, and any other value gives true.
		/// </summary>
		public bool ExceptionOccured { get { return ExceptionType != ExceptionType.None; } }
	}
}
