/*
 * Describes one image: inherited Id, display order, image string, location and its type, average
 * colour, size, format and creation time.
 */
using System;
using Domain.Base;

namespace Domain.Images
{
    public class ImageView : Entity
    {
        /// <summary>
        /// The parameterless form gives an empty-string Id rather than null; ImgSize starts null
        /// either way.
        /// </summary>
        public ImageView() : base(string.Empty)
        {
        }

        public ImageView(string id) : base(id)
        {
        }

        public int DisplayOrder { get; set; }
        public string Image { get; set; }
        public string Location { get; set; }
        public string LocationType { get; set; }
        public string AvgColor { get; set; }
        public ImageSize ImgSize { get; set; }
        public string Format { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}
