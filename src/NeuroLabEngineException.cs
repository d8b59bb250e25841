/*
 * Serializable exception type that carries only a message text.
 */
using System;

namespace NL
{
    [Serializable()]
    public class NeuroLabEngineException : Exception
    {
        public NeuroLabEngineException(string message)
            : base(message)
        {
        }
    }
}
