/*
 * Groups DealModifiers with integer minimum and maximum selection counts and a required flag; the
 * modifier list starts null.
 */
using System.Collections.Generic;

namespace Domain.Menus
{
    public class DealModifierGroup
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public int MinSelection { get; set; }
        public int MaxSelection { get; set; }
        public bool RequiredSelection { get; set; }
        public List<DealModifier> DealModifiers { get; set; }
    }
}
