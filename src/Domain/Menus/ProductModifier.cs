/*
 * Entity for one product modifier: linked Item, description, minimum, maximum, current and
 * original decimal quantities, price, a Uom string and a required flag.
 */
using Domain.Base;

namespace Domain.Menus
{
    public class ProductModifier : Entity
    {
        public ProductModifier(string id) : base(id)
        {
        }

        public Item Item { get; set; }
        public string Description { get; set; }
        public decimal MinQty { get; set; }
        public decimal MaxQty { get; set; }
        public decimal Qty { get; set; }
        public decimal OriginalQty { get; set; }
        public decimal Price { get; set; }
        public string Uom { get; set; }
        public bool RequiredSelection { get; set; }
    }
}
