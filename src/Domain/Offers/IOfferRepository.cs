/*
 * Contract listing published offers for a card id, or for an item id together with a card id.
 */
using System.Collections.Generic;

namespace Domain.Offers
{
    public interface IOfferRepository
    {
        List<PublishedOffer> GetPublishedOffersByCardId(string cardId);
        List<PublishedOffer> GetPublishedOffersByItemId(string itemId, string cardId);
    }
}
