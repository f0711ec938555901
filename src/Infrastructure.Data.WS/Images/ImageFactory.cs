/*
 * Builds a domain ImageView from the service contract's image data.
 */
using Domain.Images;
using System;

namespace Infrastructure.Data.WS.Images
{
    class ImageFactory
    {
        /// <summary>
        /// A null imgView, AvgColor or ImgSize throws here. ImageRepository checks only that
        /// imgView is not null.
        /// </summary>
        public ImageView BuildEntity(LSOmni.Contracts.Data.ImageView imgView)
        {
            ImageView image = new ImageView(imgView.Id);
            
            image.DisplayOrder = imgView.DisplayOrder;
            image.Image = imgView.Image;
            image.Location = imgView.Location;
            image.LocationType = imgView.LocationType;
            // AvgColor is normalised to start with "#". For example, "FF0000" becomes "#FF0000"
            // and "#FF0000" is left as it is.
            if (imgView.AvgColor.StartsWith("#"))
            {
                image.AvgColor = imgView.AvgColor;
            }
            else
            {
                image.AvgColor = "#" + imgView.AvgColor;
            }
            image.ImgSize = new ImageSize(imgView.ImgSize.Width, imgView.ImgSize.Height);
            image.Format = imgView.Format;
            // The timestamp records when the conversion ran on this device, in local time; it is
            // not taken from the service.
            image.CreatedDateTime = System.DateTime.Now;


            return image;
        }
    }
}
