using System;

namespace Domain.MemberContacts.Exceptions
{
    /// <summary>
    /// Raised for PasswordInvalid; the other password codes become GenericException.
    /// </summary>
    public class PasswordInvalidException : Exception
    {
        public PasswordInvalidException(string message) : base(message)
        {
        }
    }
}
