/*
 * Entity bundling a list of Menus with one Currency; parameterless construction gives an
 * empty-string Id.
 */
using System.Collections.Generic;
using Domain.Base;

namespace Domain.Menus
{
    public class MobileMenu : Entity
    {
        public MobileMenu() : base(string.Empty)
        {
        }

        public MobileMenu(string id) : base(id)
        {
        }

        public List<Menu> Menus { get; set; }
        public Currency Currency { get; set; }
    }
}
