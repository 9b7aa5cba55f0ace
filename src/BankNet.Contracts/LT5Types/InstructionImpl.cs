/*
 * One step of an error report: a possible reason, an activity, short and long texts and a command
 * string, all settable.
 */
using System;
using LT5Banking.Interface;

namespace Rendazo.MeinGeld.LetsTrade.Contracts.LT5Types
{
    public sealed class InstructionImpl : IInstruction
    {
        #region IInstruction Members

        public string PossibleReason { get; set; }

        public string Activity { get; set; }

        public string ShortText { get; set; }

        public string LongText { get; set; }
        public string Command { get; set; }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
