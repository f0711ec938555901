/*
 * Converts a loyalty card both ways between the service contract and the domain model.
 */
using Domain.Devices;
using Domain.MemberContacts;
using LSOmni.Contracts.Data;
using LSOmni.Contracts.Data.Loyalty;
using LSOmniServicePCL;

namespace Infrastructure.Data.WS.MemberContact
{
    public class CardFactory
    {
        /// <summary>
        /// Only the Id and Status are copied, and a null card throws.
        /// </summary>
        public Domain.MemberContacts.Card BuildEntity(LSOmni.Contracts.Data.Loyalty.Card card)
        {
            return new Domain.MemberContacts.Card(card.Id)
            {
                Status = card.Status
            };
        }

        public LSOmni.Contracts.Data.Loyalty.Card BuildEntity(Domain.MemberContacts.Card card)
        {
            return new LSOmni.Contracts.Data.Loyalty.Card(card.Id)
            {
                Status = card.Status
            };
        }
    }
}
