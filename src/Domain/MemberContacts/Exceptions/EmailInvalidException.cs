using System;

namespace Domain.MemberContacts.Exceptions
{
    /// <summary>
    /// Raised by HandleException when the service reports EmailInvalid.
    /// </summary>
    public class EmailInvalidException : Exception
    {
        public EmailInvalidException(string message) : base(message)
        {
        }
    }
}
