/*
 * Abstract base shared by Product, Recipe and Deal, holding description, details, images, a
 * decimal price and a MenuId string.
 */
using System.Collections.Generic;
using Domain.Base;
using Domain.Images;

namespace Domain.Menus
{
    public abstract class MenuItem : Entity
    {
        protected MenuItem(string id) : base(id)
        {
        }

        public string Description { get; set; }
        public string Details { get; set; }
        public List<ImageView> Images { get; set; }
        public decimal Price { get; set; }
        public string MenuId { get; set; }
    }
}
