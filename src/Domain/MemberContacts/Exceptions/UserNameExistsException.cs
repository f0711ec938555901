using System;

namespace Domain.MemberContacts.Exceptions
{
    /// <summary>
    /// Raised by HandleException when the service reports UserNameExists.
    /// </summary>
    public class UserNameExistsException : Exception
    {
        public UserNameExistsException(string message) : base(message)
        {
        }
    }
}
