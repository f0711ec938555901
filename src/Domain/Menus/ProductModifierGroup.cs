/*
 * Entity grouping ProductModifiers with integer minimum and maximum selection counts, a required
 * flag and a default item id; the modifier list starts null, and the parameterless constructor
 * gives an empty-string Id.
 */
using System.Collections.Generic;
using Domain.Base;

namespace Domain.Menus
{
    public class ProductModifierGroup : Entity
    {
        public ProductModifierGroup() : base(string.Empty)
        {
        }

        public ProductModifierGroup(string id) : base(id)
        {
        }

        public string Description { get; set; }
        public int MinSelection { get; set; }
        public int MaxSelection { get; set; }
        public bool RequiredSelection { get; set; }
        public string DefaultItemId { get; set; }
        public List<ProductModifier> ProductModifiers { get; set; }
    }
}
