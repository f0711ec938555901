/*
 * Returns a fixed list of three contest advertisements after blocking the calling thread for three
 * seconds, ignoring the id and contact id.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Domain.Advertisements;
using Domain.Images;

namespace Infrastructure.Data.Mock.Advertisements
{
	public class AdvertisementRepository : IAdvertisementRepository 
	{
		/// <summary>
		/// The security token is accepted but neither stored nor used.
		/// </summary>
		public AdvertisementRepository(string securityToken)
		{

		}

		public List<Advertisement> AdvertisementsGetById(string id, string contactId)
		{
			// The delay blocks the calling thread for its whole length rather than yielding it.
			Thread.Sleep (3000);

			var advertisements = new List<Advertisement>();
			advertisements.Add (new Advertisement("1") { 
				AdType = AdvertisementType.Contest, 
				AdValue = "1",
				Description = "Free wings for everyone who shows up on a bike",
				ExpirationDate = DateTime.Now.AddDays(1),
				ImageView = new ImageView("1") {
					AvgColor = "#000000"
				}
			});

			advertisements.Add (new Advertisement("2") { 
				AdType = AdvertisementType.Contest, 
				AdValue = "1",
				Description = "Free soda refills",
				ExpirationDate = DateTime.Now.AddDays(1),
				ImageView = new ImageView("1") {
					AvgColor = "#ff4444"
				}
			});

			advertisements.Add (new Advertisement("3") { 
				AdType = AdvertisementType.Contest, 
				AdValue = "1",
				Description = "Ding this is the end",
				ExpirationDate = DateTime.Now.AddDays(1),
				ImageView = new ImageView("1") {
					AvgColor = "#ffffff"
				}
			});

			return advertisements;
		}
	}
}
