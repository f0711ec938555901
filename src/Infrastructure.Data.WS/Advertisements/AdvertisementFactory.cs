/*
 * Builds a domain advertisement from the service contract, converting its nested image through
 * ImageFactory.
 */
using Domain.Advertisements;
using LSOmni.Contracts.Data;

using Infrastructure.Data.WS.Images;

namespace Infrastructure.Data.WS.Advertisements
{
    class AdvertisementFactory
    {
        /// <summary>
        /// The Id goes into the constructor and the rest is copied by initializer. The image
        /// conversion reads fields of ImageView and its AvgColor and ImgSize, so each must be
        /// non-null.
        /// </summary>
        public Domain.Advertisements.Advertisement BuildEntity(LSOmni.Contracts.Data.Advertisement advertisement)
        {
            return new Domain.Advertisements.Advertisement(advertisement.Id)
                       {
                           AdType = advertisement.AdType,
                           AdValue = advertisement.AdValue,
                           Description = advertisement.Description,
                           ExpirationDate = advertisement.ExpirationDate,
                           ImageView = new ImageFactory().BuildEntity(advertisement.ImageView),
                           RV = advertisement.RV
                       };
        }
    }
}
