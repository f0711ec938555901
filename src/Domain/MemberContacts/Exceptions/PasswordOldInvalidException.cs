using System;

namespace Domain.MemberContacts.Exceptions
{
    /// <summary>
    /// Raised by HandleException for the PasswordOldInvalid status code.
    /// </summary>
    public class PasswordOldInvalidException : Exception
    {
        public PasswordOldInvalidException(string message) : base(message)
        {
        }
    }
}
