/*
 * Pairs a MenuItem with a decimal price adjustment; not an Entity, so it has no Id.
 */
namespace Domain.Menus
{
    public class DealLineItem
    {
        public MenuItem DealLineMenuItem { get; set; }
        public decimal PriceAdjustment { get; set; }
    }
}
