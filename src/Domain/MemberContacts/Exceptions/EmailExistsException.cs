using System;

namespace Domain.MemberContacts.Exceptions
{
    /// <summary>
    /// Raised by HandleException when the service reports EmailExists.
    /// </summary>
    public class EmailExistsException : Exception
    {
        public EmailExistsException(string message) : base(message)
        {
        }
    }
}
