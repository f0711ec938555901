/*
 * MenuItem made of DealLines; the list starts null until assigned.
 */
using System.Collections.Generic;

namespace Domain.Menus
{
    public class Deal : MenuItem
    {
        public Deal(string id) : base(id)
        {
        }

        public List<DealLine> DealLines { get; set; }
    }
}
