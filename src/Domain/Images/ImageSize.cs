/*
 * Integer width and height pair; the constructor sets both, and nothing checks for zero or
 * negative values.
 */
namespace Domain.Images
{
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
}
