/*
 * Turns any exception raised by a web-service call into a domain exception and throws it. Every
 * repository in this layer calls HandleException from its catch block.
 */
using System;
using Domain.Base;
using Domain.Base.Exceptions;
using Domain.MemberContacts;
using Domain.MemberContacts.Exceptions;
using LSOmni.Contracts.Data;

using LSOmniServicePCL;

namespace Infrastructure.Data.WS.Base
{
    /// <summary>
    /// Base class that gives each repository one shared translation from service errors to domain
    /// errors.
    /// </summary>
    public class BaseRepository
    {
        #region protected methods

        /// <summary>
        /// The method never returns normally, because every path ends in a throw. The return
        /// statements after each caller's catch block are therefore not reached. Only the message
        /// is carried over, so the original exception's type and stack trace do not reach the
        /// caller.
        /// </summary>
        protected void HandleException(Exception ex)
        {
            Exception exToThrow = null; 

            // The switch is driven only by LSOmniException's StatusCode. Every other exception
            // type goes to the else branch.
            if (ex is LSOmniException sEx)
            {
                switch (sEx.StatusCode)
                {
                    // Several codes share a domain type. EmailAndPasswordInvalid, NotValidated and
                    // UserNameNotFound all become AuthenticationFailedException. CardInvalid,
                    // EmailVerCodeInvalid, InvalidPhysicalAddress, Error and the password-expiry,
                    // reuse and mismatch codes all become GenericException.
                    case StatusCode.AccessNotAllowed:
                        exToThrow = new AccessNotAllowedException(sEx.Message);
                        break;
                    case StatusCode.CardInvalid:
                        exToThrow = new GenericException(sEx.Message);
                        break;
                    case StatusCode.EmailAndPasswordInvalid:
                        exToThrow = new AuthenticationFailedException(sEx.Message);
                        break;
                    case StatusCode.NetworkError:
                        exToThrow = new NetworkException(sEx.Message);
                        break;
                    case StatusCode.NotValidated:
                        exToThrow = new AuthenticationFailedException(sEx.Message);
                        break;
                    case StatusCode.EmailVerCodeInvalid:
                        exToThrow = new GenericException(sEx.Message);
                        break;
                    case StatusCode.InvalidPhysicalAddress:
                        exToThrow = new GenericException(sEx.Message);
                        break;
                    case StatusCode.EmailExists:
                        exToThrow = new EmailExistsException(sEx.Message);
                        break;
                    case StatusCode.EmailInvalid:
                        exToThrow = new EmailInvalidException(sEx.Message);
                        break;
                    case StatusCode.Error:
                        exToThrow = new GenericException(sEx.Message);
                        break;
                    case StatusCode.PasswordExpired:
                        exToThrow = new GenericException(sEx.Message);
                        break;
                    case StatusCode.PasswordHasBeenUsed:
                        exToThrow = new GenericException(sEx.Message);
                        break;
                    case StatusCode.PasswordsDoNotMatch:
                        exToThrow = new GenericException(sEx.Message);
                        break;
                    case StatusCode.PasswordInvalid:
                        exToThrow = new PasswordInvalidException(sEx.Message);
                        break;
                    case StatusCode.PasswordOldInvalid:
                        exToThrow = new PasswordOldInvalidException(sEx.Message);
                        break;
                    case StatusCode.SecurityTokenInvalid:
                        exToThrow = new SecurityTokenException(sEx.Message);
                        break;
                    case StatusCode.UserNameExists:
                        exToThrow = new UserNameExistsException(sEx.Message);
                        break;
                    case StatusCode.UserNameInvalid:
                        exToThrow = new UserNameInvalidException(sEx.Message);
                        break;
                    case StatusCode.UserNameNotFound:
                        exToThrow = new AuthenticationFailedException(sEx.Message);
                        break;
                    case StatusCode.UserNotLoggedIn:
                        exToThrow = new UserNotLoggedInException(sEx.Message);
                        break;
                    // Any status code not listed above becomes a GenericException, so exToThrow is
                    // always set when control reaches the final throw.
                    default:
                        exToThrow = new GenericException(sEx.Message);
                        break;
                }
            }
            else
            {
                // A non-service exception, such as a null reference thrown while mapping data,
                // also surfaces as a GenericException that carries its message.
                throw new GenericException(ex.Message);
            }

            throw exToThrow;
        }

        #endregion
    }
}
