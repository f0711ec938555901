/*
 * Contract returning one ImageView for an image id at a requested ImageSize.
 */
namespace Domain.Images
{
    public interface IImageRepository
    {
        ImageView ImageGetById(string id, ImageSize imageSize);
    }
}
