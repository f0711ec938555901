/*
 * Converts a member contact both ways between the loyalty service contract and the domain model.
 * Scalar fields are copied directly. Addresses, account, device, card and published offers are
 * converted by their own factories, which are created fresh for each call. Both directions follow
 * the same order, so a field added to one should be added to the other.
 */
using Domain.Addresses;
using Domain.Devices;
using Domain.MemberContacts;
using Domain.Offers;
using LSOmni.Contracts.Data;
using LSOmni.Contracts.Data.Loyalty;
using LSOmniServicePCL;

namespace Infrastructure.Data.WS.MemberContact
{
    public class ContactFactory
    {
        /// <summary>
        /// Service-to-domain conversion, used for the results of create, update, login and
        /// get-by-id.
        /// </summary>
        public Domain.MemberContacts.Contact BuildEntity(LSOmni.Contracts.Data.Loyalty.Contact contact)
        {
            Domain.MemberContacts.Contact newContact = new Domain.MemberContacts.Contact(contact.Id);
            newContact.AlternateId = contact.AlternateId;
            newContact.UserName = contact.UserName;
            // The password is copied in both directions along with the other scalar fields.
            newContact.Password = contact.Password;
            newContact.FirstName = contact.FirstName;
            newContact.MiddleName = contact.MiddleName;
            newContact.LastName = contact.LastName;
            newContact.Email = contact.Email;
            newContact.Phone = contact.Phone;
            newContact.RV = contact.RV;
            Addresses.AddressFactory addressFactory = new Infrastructure.Data.WS.Addresses.AddressFactory();
            // Unlike PublishedOffers, Addresses has no null check, so a null address list throws.
            // Add also relies on the Contact constructor creating the list.
            foreach (LSOmni.Contracts.Data.Loyalty.Address address in contact.Addresses)
            {
                newContact.Addresses.Add(addressFactory.BuildEntity(address));
            }

            AccountFactory accountFactory = new AccountFactory();
            // The Account conversion does not check for null, so a contact without an account
            // throws here. The same holds for Device and Card below.
            newContact.Account = accountFactory.BuildEntity(contact.Account);

            Devices.DeviceFactory deviceFactory = new Infrastructure.Data.WS.Devices.DeviceFactory();
            newContact.Device = deviceFactory.BuildEntity(contact.Device);

            CardFactory cardFactory = new CardFactory();
            newContact.Card = cardFactory.BuildEntity(contact.Card);

            Offers.OfferFactory offerFactory = new Infrastructure.Data.WS.Offers.OfferFactory();
            // A null offer list is skipped, so the domain contact keeps whatever collection its
            // constructor created.
            if (contact.PublishedOffers != null)
            {
                foreach (LSOmni.Contracts.Data.Loyalty.PublishedOffer publishedOffer in contact.PublishedOffers)
                {
                    newContact.PublishedOffers.Add(offerFactory.BuildEntity(publishedOffer));
                }
            }

            return newContact;
        }

        /// <summary>
        /// Domain-to-service conversion, used to build the payload for create and update. It
        /// mirrors the method above, including which collections are null-checked.
        /// </summary>
        public LSOmni.Contracts.Data.Loyalty.Contact BuildEntity(Domain.MemberContacts.Contact contact)
        {
            LSOmni.Contracts.Data.Loyalty.Contact newContact = new LSOmni.Contracts.Data.Loyalty.Contact(contact.Id);
            newContact.AlternateId = contact.AlternateId;
            newContact.UserName = contact.UserName;
            newContact.Password = contact.Password;
            newContact.FirstName = contact.FirstName;
            newContact.MiddleName = contact.MiddleName;
            newContact.LastName = contact.LastName;
            newContact.Email = contact.Email;
            newContact.Phone = contact.Phone;
            newContact.RV = contact.RV;
            Addresses.AddressFactory addressFactory = new Infrastructure.Data.WS.Addresses.AddressFactory();
            // A null Addresses on the domain contact throws. Add relies on the contract
            // constructor having created the collection.
            foreach (Domain.Addresses.Address address in contact.Addresses)
            {
                newContact.Addresses.Add(addressFactory.BuildEntity(address));
            }

            AccountFactory accountFactory = new AccountFactory();
            // The contract account gets no Id, because AccountFactory does not copy it in this
            // direction.
            newContact.Account = accountFactory.BuildEntity(contact.Account);

            Devices.DeviceFactory deviceFactory = new Infrastructure.Data.WS.Devices.DeviceFactory();
            newContact.Device = deviceFactory.BuildEntity(contact.Device);

            CardFactory cardFactory = new CardFactory();
            newContact.Card = cardFactory.BuildEntity(contact.Card);

            Offers.OfferFactory offerFactory = new Infrastructure.Data.WS.Offers.OfferFactory();
            if (contact.PublishedOffers != null)
            {
                foreach (Domain.Offers.PublishedOffer publishedOffer in contact.PublishedOffers)
                {
                    newContact.PublishedOffers.Add(offerFactory.BuildEntity(publishedOffer));
                }
            }

            return newContact;
        }
    }
}
