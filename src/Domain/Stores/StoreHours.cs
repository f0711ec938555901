/*
 * Plain class for one opening period: an int day of week, day name, open-from and open-to times,
 * description and type; the constructor sets the first four, and the last two stay null.
 */
using System;

namespace Domain.Stores
{
    public class StoreHours
    {
        public StoreHours(int dayOfWeek, string nameOfDay, DateTime openFrom, DateTime openTo)
        {
            DayOfWeek = dayOfWeek;
            NameOfDay = nameOfDay;
            OpenFrom = openFrom;
            OpenTo = openTo;
        }

        public int DayOfWeek { get; set; }
        public string NameOfDay { get; set; }
        public DateTime OpenFrom { get; set; }
        public DateTime OpenTo { get; set; }
        public string Description { get; set; }
        public string StoreHourType { get; set; }
    }
}
