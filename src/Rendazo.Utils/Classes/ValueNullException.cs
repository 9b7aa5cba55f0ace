using System;

namespace Rendazo.Utils.Classes
{
    /// <summary>
    /// Wird geworfen, wenn ein benötigter Wert NULL ist
    /// </summary>
    public class ValueNullException : Exception
    {
        public ValueNullException()
        {
        }

        public ValueNullException(string message) : base(message)
        {
        }
    }
}
