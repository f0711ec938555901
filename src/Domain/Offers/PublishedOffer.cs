/*
 * Entity for one published offer, as held in a Contact's list: offer id, type and code strings,
 * description, details, expiry time, images and validation text.
 */
using System;
using System.Collections.Generic;
using Domain.Base;
using Domain.Images;

namespace Domain.Offers
{
    public class PublishedOffer : Entity
    {
        /// <summary>
        /// Only Images is pre-filled, so a new offer has an empty image list rather than null.
        /// </summary>
        public PublishedOffer(string id) : base(id)
        {
            Images = new List<ImageView>();
        }

        public string OfferId { get; set; }
        public string OfferType { get; set; }
        public string OfferCode { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
        public DateTime ExpirationDate { get; set; }
        public List<ImageView> Images { get; set; }
        public string ValidationText { get; set; }
    }
}
