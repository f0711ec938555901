/*
 * Entity for a member contact: login strings, name parts, email, phone and an RV number, plus
 * addresses, one account, one device, one card and a list of published offers.
 */
using System.Collections.Generic;
using Domain.Addresses;
using Domain.Base;
using Domain.Devices;
using Domain.Offers;

namespace Domain.MemberContacts
{
    public class Contact : Entity
    {
        /// <summary>
        /// Fills every collection and child object so a fresh Contact has no null members; the
        /// Account, Device and Card children get empty-string Ids until replaced, and the setters
        /// can still swap them out.
        /// </summary>
        public Contact(string id) : base(id)
        {
            Addresses = new List<Address>();
            PublishedOffers = new List<PublishedOffer>();
            Account = new Account(string.Empty);
            Device = new Device(string.Empty);
            Card = new Card(string.Empty);
        }

        public string AlternateId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public long RV { get; set; }
        public List<Address> Addresses { get; set; }
        public Account Account { get; set; }
        public Device Device { get; set; }
        public Card Card { get; set; }
        public List<PublishedOffer> PublishedOffers { get; set; }
    }
}
