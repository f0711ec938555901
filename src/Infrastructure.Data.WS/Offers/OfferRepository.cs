/*
 * Fetches published offers through the Loyalty client and maps each one through OfferFactory. Both
 * methods call the same PublishedOffersGetByCardId service method: the card-only query passes an
 * empty item id, and the item query passes the given item id. Any exception is handed to the
 * inherited HandleException, and the method then returns null instead of a list.
 */
using System;
using System.Collections.Generic;
using Domain.Offers;
using Infrastructure.Data.WS.Base;
using LSOmniServicePCL;

namespace Infrastructure.Data.WS.Offers
{
    public class OfferRepository : BaseRepository, IOfferRepository
    {
        public List<PublishedOffer> GetPublishedOffersByCardId(string cardId)
        {
            try
            {
                var loyaltyClient = new Loyalty();
                var offerFactory = new OfferFactory();
                var domainOffers = new List<PublishedOffer>();

                foreach (LSOmni.Contracts.Data.Loyalty.PublishedOffer offer in loyaltyClient.PublishedOffersGetByCardId(cardId, string.Empty))
                {
                    domainOffers.Add(offerFactory.BuildEntity(offer));
                }
                return domainOffers;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            // Reached only after an exception has been handled. An empty service result still
            // returns an empty list, not null.
            return null;
        }

        public List<PublishedOffer> GetPublishedOffersByItemId(string itemId, string cardId)
        {
            try
            {
                var loyaltyClient = new Loyalty();
                var offerFactory = new OfferFactory();
                var domainOffers = new List<PublishedOffer>();

                foreach (LSOmni.Contracts.Data.Loyalty.PublishedOffer offer in loyaltyClient.PublishedOffersGetByCardId(cardId, itemId))
                {
                    domainOffers.Add(offerFactory.BuildEntity(offer));
                }
                return domainOffers;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return null;
        }
    }
}
