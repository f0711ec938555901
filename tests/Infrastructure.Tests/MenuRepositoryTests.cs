/*
 * Checks how the menu repository turns the stub server's single MobileMenu answer into the domain
 * menu tree: group and item nodes, products, recipes and deals, along with their details, images,
 * quantities and currency. The stub returns the stored menu as it is, so every expected value
 * comes from the data file as mapped by the repository.
 */
using System.Linq;
using Domain.Menus;
using Infrastructure.Data.WS.Menus;
using Infrastructure.Data.WS.Utils;
using Xunit;

namespace Infrastructure.Tests
{
    [Collection("Omni server")]
    public class MenuRepositoryTests
    {
        readonly MobileMenu mobileMenu;
        readonly Menu menu;
        readonly Product espresso;
        readonly Recipe latte;
        readonly Deal breakfastDeal;

        /// <summary>
        /// Because xUnit makes a new instance per test, the menu is fetched again before each test.
        /// The casts assume a fixed shape: node 1 and node 2 are groups, the first two coffee
        /// entries are a product and a recipe, and the first breakfast entry is a deal. If the data
        /// changes shape, the constructor throws and every test in the class fails at once. Single
        /// also throws unless there is exactly one menu.
        /// </summary>
        public MenuRepositoryTests(OmniServerFixture server)
        {
            Utils.InitWebService("test-device", server.Url);
            IMenuRepository repository = new MenuRepository();
            mobileMenu = repository.GetMobileMenu();
            menu = mobileMenu.Menus.Single();
            var coffee = (MenuGroupNode)menu.MenuNodes[1];
            var breakfast = (MenuGroupNode)menu.MenuNodes[2];
            espresso = (Product)((MenuItemNode)coffee.MenuNodes[0]).Item;
            latte = (Recipe)((MenuItemNode)coffee.MenuNodes[1]).Item;
            breakfastDeal = (Deal)((MenuItemNode)breakfast.MenuNodes[0]).Item;
        }

        [Fact]
        public void MenuWithGroupsItemsAndCurrency()
        {
            Assert.Equal("Main menu", menu.Description);
            Assert.Equal(new[] { "Espresso", "Coffee", "Breakfast", "Sweets" }, menu.MenuNodes.Select(n => n.Description));
            // Sweets holds a group nested inside a group, and Croissant is the first node of that
            // inner group.
            Assert.Equal("Croissant", ((MenuGroupNode)((MenuGroupNode)menu.MenuNodes[3]).MenuNodes[0]).MenuNodes[0].Description);
            Assert.Equal(2.50m, espresso.Price);
            Assert.Equal(new[] { "Milk", "Sugar", "I102" }, latte.Ingredients.Select(i => i.Item.Description));
            Assert.Equal("Oat milk", latte.RecipeLines[0].ProductModifierGroups[0].ProductModifiers[0].Item.Description);
            Assert.Equal(new[] { "Coffee", "Pastry" }, breakfastDeal.DealLines.Select(l => l.Description));
            Assert.Equal("USD", mobileMenu.Currency.Id);
            Assert.Equal(CurrencyRoundingMethod.ROUND_HALF_UP, mobileMenu.Currency.SaleRoundingMethod);
        }

        [Fact]
        public void DetailsLoseTheirTagsAndColoursGetTheirHash()
        {
            Assert.Equal("Strong and short", espresso.Details);
            Assert.Equal("Espresso with steamed milk", latte.Details);
            Assert.Equal("Coffee and a pastry", breakfastDeal.Details);
            Assert.Equal("#6F4E37", espresso.Images[0].AvgColor);
            Assert.Equal("#3B2A20", menu.MenuNodes[1].Image.AvgColor);
        }

        [Fact]
        public void QuantitiesAndSelectionsStartRight()
        {
            var singleSelection = breakfastDeal.DealLines[0].DealModifierGroups[0];
            var multipleSelection = breakfastDeal.DealLines[1].DealModifierGroups[0];

            // The maximum quantities follow the ingredient order checked earlier: Milk 2, Sugar 3,
            // I102 1.
            Assert.Equal(new[] { 2m, 3m, 1m }, latte.Ingredients.Select(i => i.MaxQty));
            // In the first deal line's group, the first modifier is expected to start at quantity
            // 1 and the second at 0. In the second line's group, the first modifier starts at 0.
            Assert.Equal(new[] { 1m, 0m }, singleSelection.DealModifiers.Select(m => m.Qty));
            Assert.Equal(0m, multipleSelection.DealModifiers[0].Qty);
        }

        [Fact]
        public void DealLinesAndItemNodesAreResolved()
        {
            var coffeeLine = breakfastDeal.DealLines[0];

            Assert.Equal(new[] { "Latte", "Espresso" }, coffeeLine.DealLineItems.Select(i => i.DealLineMenuItem.Description));
            // Index 1 is Espresso, per the order checked on the line above, and it is expected to
            // lower the deal price by 1.00.
            Assert.Equal(-1.00m, coffeeLine.DealLineItems[1].PriceAdjustment);
            Assert.Equal("DMG1", coffeeLine.DealModifierGroups[0].Id);
            Assert.Equal(new[] { "Cookie", "Muffin" }, coffeeLine.DealModifierGroups[0].DealModifiers.Select(m => m.Item.Description));
            // Node 0 sits at the top level as an item node, not a group, and its item is expected
            // to carry the menu id M1.
            Assert.Equal("M1", ((MenuItemNode)menu.MenuNodes[0]).Item.MenuId);
        }
    }
}
