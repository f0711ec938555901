/*
 * Entity with just a Description; the parameterless constructor gives an empty-string Id.
 */
using Domain.Base;

namespace Domain.Menus
{
    public class Item : Entity
    {
        public Item() : base(string.Empty)
        {
        }

        public Item(string id) : base(id)
        {
        }

        public string Description { get; set; }
    }
}
