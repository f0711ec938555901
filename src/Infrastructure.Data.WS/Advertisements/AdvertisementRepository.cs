/*
 * Fetches advertisements from the loyalty web service and converts each one into a domain
 * advertisement.
 */
using Domain.Advertisements;
using System;
using System.Collections.Generic;
using LSOmniServicePCL;

namespace Infrastructure.Data.WS.Advertisements
{
    public class AdvertisementRepository : Infrastructure.Data.WS.Base.BaseRepository, Domain.Advertisements.IAdvertisementRepository
    {
        #region application view
        public List<Advertisement> AdvertisementsGetById(string id, string contactId)
        {
            try
            {
                Loyalty ws = new Loyalty();
                AdvertisementFactory adFactory = new AdvertisementFactory();
                List<Advertisement> result = new List<Advertisement>();
                // A null sequence from the service would throw here, and that exception goes to
                // HandleException.
                foreach(var ad in ws.AdvertisementsGetById(id, contactId))
                {
                    result.Add(adFactory.BuildEntity(ad));
                }

                return result;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            // HandleException always throws, so execution does not reach this line. C# still
            // requires each path to return a value.
            return null;
        }
        #endregion
    }
}
