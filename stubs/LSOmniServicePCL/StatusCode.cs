// Stand-in for the LS Omni client library (LSOmniServicePCL): the status codes that the service answers with.
namespace LSOmniServicePCL
{
    public enum StatusCode
    {
        Error,
        NetworkError,
        AccessNotAllowed,
        CardInvalid,
        EmailAndPasswordInvalid,
        NotValidated,
        EmailVerCodeInvalid,
        InvalidPhysicalAddress,
        EmailExists,
        EmailInvalid,
        PasswordExpired,
        PasswordHasBeenUsed,
        PasswordsDoNotMatch,
        PasswordInvalid,
        PasswordOldInvalid,
        SecurityTokenInvalid,
        UserNameExists,
        UserNameInvalid,
        UserNameNotFound,
        UserNotLoggedIn
    }
}
