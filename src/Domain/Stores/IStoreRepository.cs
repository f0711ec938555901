/*
 * Contract for store lookups: all stores, stores near a point that stock an item, and one store by
 * id.
 */
using System.Collections.Generic;
using Domain.Images;

namespace Domain.Stores
{
    public interface IStoreRepository
    {
        List<Store> GetStores();
        /// <summary>
        /// The imageType parameter defaults to ExtraLarge here, but StoreGetById must be given one.
        /// </summary>
        List<Store> GetItemsInStock(string itemId, string variantId, double latitude, double longitude,
                                    double maxDistance, int maxNumberOfStores,
                                    ImageType imageType = ImageType.ExtraLarge);
        Store StoreGetById(string storeId, ImageType imageType);
    }
}
