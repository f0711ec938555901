/*
 * Converts published offers between the service contract and domain forms. The contract-to-domain
 * direction copies identity, texts, expiration and validation text, and appends each contract
 * image, converted by ImageFactory, to the new offer's Images. The domain-to-contract direction
 * carries the Id only.
 */
using Infrastructure.Data.WS.Images;

namespace Infrastructure.Data.WS.Offers
{
    internal class OfferFactory
    {
        public Domain.Offers.PublishedOffer BuildEntity(LSOmni.Contracts.Data.Loyalty.PublishedOffer publishedOffer)
        {
            var newOffer = new Domain.Offers.PublishedOffer(publishedOffer.Id);
            newOffer.OfferId = publishedOffer.OfferId;
            newOffer.OfferType = publishedOffer.Type;
            newOffer.OfferCode = publishedOffer.Code;
            newOffer.Description = publishedOffer.Description;
            newOffer.Details = publishedOffer.Details;
            newOffer.ExpirationDate = publishedOffer.ExpirationDate;

            var imageFactory = new ImageFactory();
            foreach (LSOmni.Contracts.Data.ImageView ivWs in publishedOffer.Images)
            {
                newOffer.Images.Add(imageFactory.BuildEntity(ivWs));
            }

            newOffer.ValidationText = publishedOffer.ValidationText;

            return newOffer;
        }

        /// <summary>
        /// Every field except Id is left at the contract constructor's defaults.
        /// </summary>
        public LSOmni.Contracts.Data.Loyalty.PublishedOffer BuildEntity(Domain.Offers.PublishedOffer publishedOffer)
        {
            return new LSOmni.Contracts.Data.Loyalty.PublishedOffer(publishedOffer.Id);
        }
    }
}
