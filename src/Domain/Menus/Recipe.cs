/*
 * MenuItem adding a Uom string, a list of ingredients and a list of recipe lines.
 */
using System.Collections.Generic;

namespace Domain.Menus
{
    public class Recipe : MenuItem
    {
        /// <summary>
        /// Only RecipeLines is created here; Ingredients stays null until set.
        /// </summary>
        public Recipe(string id) : base(id)
        {
            RecipeLines = new List<RecipeLine>();
        }

        public string Uom { get; set; }
        public List<Ingredient> Ingredients { get; set; }
        public List<RecipeLine> RecipeLines { get; set; }
    }
}
