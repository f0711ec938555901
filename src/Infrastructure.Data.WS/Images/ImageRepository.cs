/*
 * Fetches one image at a requested size from the loyalty web service and converts it into a domain
 * ImageView.
 */
using Domain.Images;
using System;
using LSOmniServicePCL;
using Domain.MemberContacts;
using Domain.Base.Exceptions;
using Domain.MemberContacts.Exceptions;
using Domain.Debug;
using Domain.Base;
using Domain.Addresses;
using Domain.Devices;
using Domain.Offers;

namespace Infrastructure.Data.WS.Images
{
    public class ImageRepository : Infrastructure.Data.WS.Base.BaseRepository, Domain.Images.IImageRepository
    {
        /// <summary>
        /// The domain ImageSize is rebuilt as a contract ImageSize before the call.
        /// </summary>
        public ImageView ImageGetById(string id, ImageSize imageSize)
        {
            try
            {
                Loyalty ws = new Loyalty();
                ImageFactory imgFactory = new ImageFactory();
                // This blank ImageView is the result when the service returns null, so a missing
                // image comes back as an empty object rather than null.
                var imageLoadedView = new ImageView();

                var imgView = ws.ImageGetById(id, new LSOmni.Contracts.Data.ImageSize(imageSize.Width, imageSize.Height));

                if(imgView != null)
                {
                    imageLoadedView = imgFactory.BuildEntity(imgView);
                }
 
                return imageLoadedView;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            // HandleException always throws, so this null is not returned in practice.
            return null;
        }
    }
}
