/*
 * Describes one advertisement entity, keyed by the inherited Id, with its type, value text,
 * description, expiry moment, a single image and an RV number.
 */
using System;
using Domain.Base;
using Domain.Images;

namespace Domain.Advertisements
{
    public class Advertisement : Entity
    {
        public Advertisement(string id) : base(id)
        {
        }

        public AdvertisementType AdType { get; set; }
        public string AdValue { get; set; }
        public string Description { get; set; }
        public DateTime ExpirationDate { get; set; }
        public ImageView ImageView { get; set; }
        public long RV { get; set; }
    }
}
