/*
 * MenuNode holding child MenuNodes and a display order, so nodes nest into a tree.
 */
using System.Collections.Generic;

namespace Domain.Menus
{
    public class MenuGroupNode : MenuNode
    {
        public MenuGroupNode(string id) : base(id)
        {
        }

        public int DisplayOrder { get; set; }
        public List<MenuNode> MenuNodes { get; set; }
    }
}
