/*
 * Leaf MenuNode that points at one MenuItem and carries its own MenuId string.
 */
namespace Domain.Menus
{
    public class MenuItemNode : MenuNode
    {
        public MenuItemNode(string id) : base(id)
        {
        }

        public MenuItem Item { get; set; }
        public string MenuId { get; set; }
    }
}
