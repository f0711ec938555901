using System;

namespace Domain.MemberContacts.Exceptions
{
    /// <summary>
    /// Raised by HandleException when the service reports UserNotLoggedIn.
    /// </summary>
    public class UserNotLoggedInException : Exception
    {
        public UserNotLoggedInException(string message) : base(message)
        {
        }
    }
}
