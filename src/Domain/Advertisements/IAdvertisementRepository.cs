/*
 * Contract that fetches advertisements as a list, given an id and a contact id.
 */
using System.Collections.Generic;

namespace Domain.Advertisements
{
    public interface IAdvertisementRepository
    {
        List<Advertisement> AdvertisementsGetById(string id, string contactId);
    }
}
