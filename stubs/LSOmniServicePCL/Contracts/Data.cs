// Stand-in for the LS Omni client library's data contracts (LSOmni.Contracts.Data): only the members that this project uses.
using System;
using Domain.Advertisements;

namespace LSOmni.Contracts.Data
{
    public class ImageView
    {
        public string Id { get; set; }
        public int DisplayOrder { get; set; }
        public string Image { get; set; }
        public string Location { get; set; }
        public string LocationType { get; set; }
        public string AvgColor { get; set; }
        public ImageSize ImgSize { get; set; } = new ImageSize(0, 0);
        public string Format { get; set; }
    }

    public class ImageSize
    {
        public ImageSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class Advertisement
    {
        public string Id { get; set; }
        public AdvertisementType AdType { get; set; }
        public string AdValue { get; set; }
        public string Description { get; set; }
        public DateTime ExpirationDate { get; set; }
        public ImageView ImageView { get; set; }
        public long RV { get; set; }
    }
}
