/*
 * Plain class, not an Entity, for one deal modifier: its Item, minimum, maximum, current and
 * original quantities, price and a required flag.
 */
namespace Domain.Menus
{
    public class DealModifier
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public Item Item { get; set; }
        public decimal MinQty { get; set; }
        public decimal MaxQty { get; set; }
        public decimal Qty { get; set; }
        public decimal OriginalQty { get; set; }
        public decimal Price { get; set; }
        public bool RequiredSelection { get; set; }
    }
}
