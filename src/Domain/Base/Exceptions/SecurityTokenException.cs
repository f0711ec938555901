/*
 * Distinct Exception subclass carrying only a message, so callers can catch it by type.
 */
using System;

namespace Domain.Base.Exceptions
{
    public class SecurityTokenException : Exception
    {
        public SecurityTokenException(string message) : base(message)
        {
        }
    }
}
