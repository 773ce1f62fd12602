using System;

namespace UltraWave_Suite.Exceptions
{
    /// <summary>A typed value (e.g. an IP address) that does not parse; the message says why.</summary>
    public class ParseException : Exception
    {
        public ParseException(string message) : base(message)
        {
        }
    }
}
