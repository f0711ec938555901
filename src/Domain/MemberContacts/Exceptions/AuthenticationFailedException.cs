using System;

namespace Domain.MemberContacts.Exceptions
{
    /// <summary>
    /// Raised for EmailAndPasswordInvalid, NotValidated and UserNameNotFound alike, so callers
    /// cannot tell these apart.
    /// </summary>
    public class AuthenticationFailedException : Exception
    {
        public AuthenticationFailedException(string message) : base(message)
        {
        }
    }
}
