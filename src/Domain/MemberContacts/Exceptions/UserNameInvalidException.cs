using System;

namespace Domain.MemberContacts.Exceptions
{
    /// <summary>
    /// Raised by HandleException for the UserNameInvalid status code.
    /// </summary>
    public class UserNameInvalidException : Exception
    {
        public UserNameInvalidException(string message) : base(message)
        {
        }
    }
}
