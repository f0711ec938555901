/*
 * Lists advertisement kinds; Contest is the only member, so an unset AdType reads as Contest.
 */
namespace Domain.Advertisements
{
    public enum AdvertisementType
    {
        Contest
    }
}
