/*
 * Entity for one deal line: description, default item id, decimal minimum quantity, an image, the
 * items offered and modifier groups; both lists start null.
 */
using System.Collections.Generic;
using Domain.Base;
using Domain.Images;

namespace Domain.Menus
{
    public class DealLine : Entity
    {
        public DealLine() : base(string.Empty)
        {
        }

        public DealLine(string id) : base(id)
        {
        }

        public string Description { get; set; }
        public string DefaultItemId { get; set; }
        public decimal MinQty { get; set; }
        public ImageView Image { get; set; }
        public List<DealLineItem> DealLineItems { get; set; }
        public List<DealModifierGroup> DealModifierGroups { get; set; }
    }
}
