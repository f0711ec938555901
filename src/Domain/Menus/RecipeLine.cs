/*
 * Entity for one recipe line: description, image and its ProductModifierGroups; the group list
 * starts null, and parameterless construction gives an empty-string Id.
 */
using System.Collections.Generic;
using Domain.Base;
using Domain.Images;

namespace Domain.Menus
{
    public class RecipeLine : Entity
    {
        public RecipeLine() : base(string.Empty)
        {
        }

        public RecipeLine(string id) : base(id)
        {
        }

        public string Description { get; set; }
        public ImageView Image { get; set; }
        public List<ProductModifierGroup> ProductModifierGroups { get; set; }
    }
}
