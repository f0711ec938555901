/*
 * Plain class for one ingredient: linked Item, minimum, maximum, current and original decimal
 * quantities and a Uom string.
 */
namespace Domain.Menus
{
    public class Ingredient
    {
        public string Id { get; set; }
        public Item Item { get; set; }
        public decimal MinQty { get; set; }
        public decimal MaxQty { get; set; }
        public decimal Qty { get; set; }
        public decimal OriginalQty { get; set; }
        public string Uom { get; set; }
    }
}
