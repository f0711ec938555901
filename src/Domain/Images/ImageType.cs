/*
 * Image size names; ExtraLarge is the only member, so also the default.
 */
namespace Domain.Images
{
    public enum ImageType
    {
        ExtraLarge
    }
}
