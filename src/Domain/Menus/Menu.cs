/*
 * Entity for one menu: description, a ValidDescription string, a DefaultMenu flag, its root
 * MenuNodes and creation time; the node list starts null.
 */
using System;
using System.Collections.Generic;
using Domain.Base;

namespace Domain.Menus
{
    public class Menu : Entity
    {
        public Menu(string id) : base(id)
        {
        }

        public string Description { get; set; }
        public string ValidDescription { get; set; }
        public bool DefaultMenu { get; set; }
        public List<MenuNode> MenuNodes { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}
