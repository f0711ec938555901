/*
 * Entity for one store: description, address, latitude and longitude as doubles, phone, opening
 * hours, services, images and creation time.
 */
using System;
using System.Collections.Generic;
using Domain.Addresses;
using Domain.Base;
using Domain.Images;

namespace Domain.Stores
{
    public class Store : Entity
    {
        /// <summary>
        /// Only StoreServices is created here; StoreHours, Images and Address stay null until
        /// assigned.
        /// </summary>
        public Store(string id) : base(id)
        {
            StoreServices = new List<StoreServices>();
        }

        public string Description { get; set; }
        public Address Address { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Phone { get; set; }
        public List<StoreHours> StoreHours { get; set; }
        public List<StoreServices> StoreServices { get; set; }
        public List<ImageView> Images { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}
