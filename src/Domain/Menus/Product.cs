/*
 * MenuItem with no members of its own beyond the shared base.
 */
namespace Domain.Menus
{
    public class Product : MenuItem
    {
        public Product(string id) : base(id)
        {
        }
    }
}
