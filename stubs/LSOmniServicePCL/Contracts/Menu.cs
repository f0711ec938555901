// Stand-in for the LS Omni client library's menu data contracts (LSOmni.Contracts.Data.Loyalty.Menu): only the members that this project uses.
using System.Collections.Generic;

namespace LSOmni.Contracts.Data.Loyalty.Menu
{
    public class MobileMenu
    {
        public string Id { get; set; }
        public List<Menu> Menus { get; set; } = new List<Menu>();
        public Currency Cur { get; set; }
        public List<Product> Prods { get; set; } = new List<Product>();
        public List<Recipe> Recipes { get; set; } = new List<Recipe>();
        public List<Deal> Deals { get; set; } = new List<Deal>();
        public List<Item> Items { get; set; } = new List<Item>();
        public List<ProductModifierGroup> ProductModifierGroups { get; set; } = new List<ProductModifierGroup>();
        public List<DealModifierGroup> DealModifierGroups { get; set; } = new List<DealModifierGroup>();
    }

    public class Menu
    {
        public string Id { get; set; }
        public string Des { get; set; }
        public string VDes { get; set; }
        public bool DefM { get; set; }
        public List<MenuNode> MenuNodes { get; set; } = new List<MenuNode>();
    }

    public class MenuNode
    {
        public string Id { get; set; }
        public string Des { get; set; }
        public int Ord { get; set; }
        public ImageView Img { get; set; }
        public bool ITN { get; set; }
        public List<MenuNodeLine> Lines { get; set; } = new List<MenuNodeLine>();
        public List<MenuNode> MGN { get; set; } = new List<MenuNode>();
    }

    public class MenuNodeLine
    {
        public string Id { get; set; }
        public NodeLineType NodeLineType { get; set; }
    }

    public enum NodeLineType
    {
        Product,
        Recipe,
        Deal
    }

    public class Product
    {
        public string Id { get; set; }
        public string Des { get; set; }
        public string Det { get; set; }
        public decimal Pri { get; set; }
        public List<ImageView> Img { get; set; } = new List<ImageView>();
    }

    public class Recipe
    {
        public string Id { get; set; }
        public string Des { get; set; }
        public string Det { get; set; }
        public decimal Pri { get; set; }
        public string UOM { get; set; }
        public List<ImageView> Img { get; set; } = new List<ImageView>();
        public List<Ingredient> Ingr { get; set; } = new List<Ingredient>();
        public List<string> PMGIds { get; set; } = new List<string>();
    }

    public class Deal
    {
        public string Id { get; set; }
        public string Des { get; set; }
        public string Det { get; set; }
        public decimal Pri { get; set; }
        public List<ImageView> Img { get; set; } = new List<ImageView>();
        public List<DealLine> DL { get; set; } = new List<DealLine>();
    }

    public class DealLine
    {
        public string Id { get; set; }
        public string Des { get; set; }
        public string DItId { get; set; }
        public List<ImageView> Img { get; set; } = new List<ImageView>();
        public List<DealLineItem> DIts { get; set; } = new List<DealLineItem>();
        public List<DealModifierGroup> DMG { get; set; } = new List<DealModifierGroup>();
    }

    public class DealLineItem
    {
        public string Id { get; set; }
        public decimal PrAdj { get; set; }
    }

    public class DealModifierGroup
    {
        public string Id { get; set; }
        public decimal MinS { get; set; }
        public decimal MaxS { get; set; }
        public bool RqS { get; set; }
        public List<DealModifier> DM { get; set; } = new List<DealModifier>();
    }

    public class DealModifier
    {
        public string Id { get; set; }
        public string Desc { get; set; }
        public string ItemId { get; set; }
        public decimal MinS { get; set; }
        public decimal MaxS { get; set; }
        public decimal Pri { get; set; }
        public bool RqS { get; set; }
    }

    public class Ingredient
    {
        public string Id { get; set; }
        public decimal MQty { get; set; }
        public decimal MaxQty { get; set; }
        public decimal Qty { get; set; }
        public string UOM { get; set; }
    }

    public class ProductModifierGroup
    {
        public string Id { get; set; }
        public string Des { get; set; }
        public int MinS { get; set; }
        public int MaxS { get; set; }
        public bool RqS { get; set; }
        public List<ProductModifier> PM { get; set; } = new List<ProductModifier>();
    }

    public class ProductModifier
    {
        public string Id { get; set; }
        public string It { get; set; }
        public string Desc { get; set; }
        public decimal MinS { get; set; }
        public decimal MaxS { get; set; }
        public decimal Qty { get; set; }
        public decimal Pri { get; set; }
        public string UOM { get; set; }
        public bool RqS { get; set; }
    }

    public class Item
    {
        public string Id { get; set; }
        public string Des { get; set; }
    }
}
