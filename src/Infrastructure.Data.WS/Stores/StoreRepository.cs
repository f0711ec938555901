/*
 * Reads stores through the Loyalty client and maps each one through StoreFactory: all stores,
 * stores with an item in stock near a point, or one store by id. Each method creates a fresh
 * client and factory per call. Exceptions go to the inherited HandleException, and the method then
 * returns null.
 */
using Domain.Images;
using LSOmniServicePCL;
using System;
using System.Collections.Generic;
using Domain.Stores;
using Infrastructure.Data.WS.Base;

namespace Infrastructure.Data.WS.Stores
{
    public class StoreRepository : BaseRepository, IStoreRepository
    {
        public List<Domain.Stores.Store> GetStores()
        {
            try
            {
                var loyaltyClient = new Loyalty();
                var storeFactory = new StoreFactory();
                var domainStores = new List<Domain.Stores.Store>();

                foreach (LSOmni.Contracts.Data.Loyalty.Store store in loyaltyClient.StoresGetAll())
                {
                    domainStores.Add(storeFactory.BuildEntity(store));
                }
                // An empty service list gives an empty list, not null.
                return domainStores;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return null;
        }

        /// <summary>
        /// Passes item, variant, coordinates, distance limit and store cap straight to
        /// StoresGetbyItemInStock. The result keeps the service's order.
        /// </summary>
        public List<Domain.Stores.Store> GetItemsInStock(string itemId, string variantId, double latitude, double longitude,
                                                         double maxDistance, int maxNumberOfStores,
                                                         ImageType imageType = ImageType.ExtraLarge)
        {
            try
            {
                var loyaltyClient = new Loyalty();
                var storeFactory = new StoreFactory();
                var domainStores = new List<Domain.Stores.Store>();

                foreach (
                    LSOmni.Contracts.Data.Loyalty.Store store in
                        loyaltyClient.StoresGetbyItemInStock(itemId, variantId, latitude, longitude, maxDistance,
                                                             maxNumberOfStores))
                {
                    domainStores.Add(storeFactory.BuildEntity(store));
                }

                return domainStores;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns null both when the service finds no store for the id and when the call fails, so
        /// the result alone cannot tell the two apart.
        /// </summary>
        public Domain.Stores.Store StoreGetById(string storeId, ImageType imageType)
        {
            try
            {
                var loyaltyClient = new Loyalty();
                var storeFactory = new StoreFactory();

                LSOmni.Contracts.Data.Loyalty.Store store = loyaltyClient.StoreGetById(storeId);

                if (store != null)
                {
                    return storeFactory.BuildEntity(store);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }
    }
}
