/*
 * Exposes member contact operations by calling the loyalty web service and converting results
 * through ContactFactory. Each method creates its own Loyalty client. Any failure goes to
 * HandleException, which always throws a domain exception, so the null, false and 0 fallbacks are
 * not returned in practice.
 */
using System;

using LSOmni.Contracts.Data;
using LSOmni.Contracts.Data.Loyalty;

using Domain.Base;
using Domain.Addresses;
using Domain.Devices;
using Domain.MemberContacts;
using Domain.Base.Exceptions;
using Domain.MemberContacts.Exceptions;

using LSOmniServicePCL;

namespace Infrastructure.Data.WS.MemberContact
{
    public class ContactRepository : Infrastructure.Data.WS.Base.BaseRepository, Domain.MemberContacts.IContactRepository
    {
        #region Public Methods

        /// <summary>
        /// The contact is converted to the contract type, sent, and the service's reply is
        /// converted back. The caller gets a new object, not the one it passed in.
        /// </summary>
        public Domain.MemberContacts.Contact ContactCreate(Domain.MemberContacts.Contact contact)
        {
            try
            {
                Loyalty ws = new Loyalty();
                ContactFactory contactFactory = new ContactFactory();
                return contactFactory.BuildEntity(ws.ContactCreate(contactFactory.BuildEntity(contact)));
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }

        /// <summary>
        /// Follows the same round trip as ContactCreate, so fields set by the service come back in
        /// the returned contact.
        /// </summary>
        public Domain.MemberContacts.Contact ContactUpdate(Domain.MemberContacts.Contact contact)
        {
            try
            {
                Loyalty ws = new Loyalty();
                ContactFactory contactFactory = new ContactFactory();
                return contactFactory.BuildEntity(ws.ContactUpdate(contactFactory.BuildEntity(contact)));
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }

        /// <summary>
        /// A false result comes only from the service's own reply; errors arrive as exceptions
        /// instead.
        /// </summary>
        public bool ChangePassword(string userName, string newPassword, string oldPassword)
        {
            try
            {
                Loyalty ws = new Loyalty();
                return ws.ChangePassword(userName, newPassword, oldPassword);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// The deviceId is passed through to the service alongside the credentials. A null contact
        /// returned by the service would throw inside ContactFactory and surface as a
        /// GenericException.
        /// </summary>
        public Domain.MemberContacts.Contact Login(string userName, string password, string deviceId)
        {
            try
            {
                Loyalty ws = new Loyalty();
                ContactFactory contactFactory = new ContactFactory();
                return contactFactory.BuildEntity(ws.Login(userName, password, deviceId));
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }

        /// <summary>
        /// A contact the service cannot find comes back either as a translated service exception
        /// or, if null is returned, as a GenericException from the factory.
        /// </summary>
        public Domain.MemberContacts.Contact ContactGetById(string contactId)
        {
            try
            {
                Loyalty ws = new Loyalty();
                ContactFactory contactFactory = new ContactFactory();
                return contactFactory.BuildEntity(ws.ContactGetById(contactId));
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }

        /// <summary>
        /// Returns the balance straight from the service without building a Contact.
        /// </summary>
        public long ContactGetPointBalance(string contactId)
        {
            try
            {
                Loyalty ws = new Loyalty();
                return ws.ContactGetPointBalance(contactId);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            // HandleException always throws, so a real zero balance is the only way 0 comes out of
            // this method.
            return 0;
        }

        /// <summary>
        /// Forwards the user name to the service's forgot-password call and returns its boolean
        /// reply.
        /// </summary>
        public bool ForgotPasswordForDevice(string userName)
        {
            try
            {
                Loyalty ws = new Loyalty();
                return ws.ForgotPasswordForDevice(userName);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// Sends the reset code and new password to the service together; checking the code is left
        /// to the service.
        /// </summary>
        public bool ResetPassword(string userName, string resetCode, string newPassword)
        {
            try
            {
                Loyalty ws = new Loyalty();
                return ws.ResetPassword(userName, resetCode, newPassword);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return false;
        }

        #endregion
    }
}
