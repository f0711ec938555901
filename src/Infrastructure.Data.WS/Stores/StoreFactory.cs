/*
 * Maps a service store contract to a domain Store. It copies description, coordinates and phone,
 * builds an Address only when one is present, and converts images, opening hours and services in
 * their source order. Images and StoreHours are new lists created here, while services are
 * appended to the StoreServices list the new Store already holds. CreatedDateTime records the
 * local time of mapping.
 */
using Domain.Addresses;
using Domain.Images;
using Domain.Stores;
using Infrastructure.Data.WS.Images;
using System;
using System.Collections.Generic;

namespace Infrastructure.Data.WS.Stores
{
    internal class StoreFactory
    {
        public Domain.Stores.Store BuildEntity(LSOmni.Contracts.Data.Loyalty.Store store)
        {
            var newStore = new Domain.Stores.Store(store.Id)
            {
                Description = store.Description
            };

            // Without a contract address, Address keeps whatever default the Store constructor
            // gives it.
            if (store.Address != null)
            {
                newStore.Address = new Address(store.Address.Address1, store.Address.Address2, store.Address.City,
                                               store.Address.StateProvinceRegion, store.Address.PostCode,
                                               store.Address.Country);
            }
            newStore.Latitude = store.Latitude;
            newStore.Longitude = store.Longitude;
            newStore.Phone = store.Phone;
            newStore.StoreHours = new List<Domain.Stores.StoreHours>();
            
            newStore.Images = new List<ImageView>();
            var imageFactory = new ImageFactory();
            foreach (LSOmni.Contracts.Data.ImageView ivWs in store.Images)
            {
                newStore.Images.Add(imageFactory.BuildEntity(ivWs));
            }           

            foreach (LSOmni.Contracts.Data.Loyalty.StoreHours storeHoursWs in store.StoreHours)
            {
                // Each entry is rebuilt from its day number, day name and open-from and open-to
                // values, then its description and hour type are set.
                var domainStoreHours = new Domain.Stores.StoreHours(storeHoursWs.DayOfWeek, storeHoursWs.NameOfDay,
                                                                    storeHoursWs.OpenFrom, storeHoursWs.OpenTo)
                {
                    Description = storeHoursWs.Description,
                    StoreHourType = storeHoursWs.StoreHourtype
                };

                newStore.StoreHours.Add(domainStoreHours);
            }

            foreach (LSOmni.Contracts.Data.Loyalty.StoreServices service in store.StoreServices)
            {
                newStore.StoreServices.Add(new Domain.Stores.StoreServices(service.Description, service.StoreServiceType));
            }

            newStore.CreatedDateTime = DateTime.Now;

            return newStore;
        }
    }
}
