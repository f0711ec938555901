/*
 * Abstract base for menu tree nodes, group or item, with a description and one image.
 */
using Domain.Base;
using Domain.Images;

namespace Domain.Menus
{
    public abstract class MenuNode : Entity
    {
        protected MenuNode(string id) : base(id)
        {
        }

        public string Description { get; set; }
        public ImageView Image { get; set; }
    }
}
