/*
 * Checks that the in-memory mock repositories return fixed sample data: three contest
 * advertisements, a member who can sign in and whose point balance rises between reads, and a
 * mobile menu whose node tree, recipe, deal and currency match set values. Each test builds its
 * repository directly, with no server involved.
 */
using System.Linq;
using Domain.Advertisements;
using Domain.MemberContacts;
using Domain.Menus;
using Infrastructure.Data.Mock.Advertisements;
using Infrastructure.Data.Mock.MemberContact;
using Infrastructure.Data.Mock.Menus;
using Xunit;

namespace Infrastructure.Tests
{
    public class MockRepositoryTests
    {
        [Fact]
        public void AdvertisementsAreTheThreeSampleContests()
        {
            IAdvertisementRepository repository = new AdvertisementRepository("token");

            var advertisements = repository.AdvertisementsGetById("1", "1");

            // Assert.Equal over sequences compares both count and order, so a fourth advertisement
            // or a reordering fails even if every color is present.
            Assert.Equal(new[] { "#000000", "#ff4444", "#ffffff" }, advertisements.Select(a => a.ImageView.AvgColor));
            Assert.All(advertisements, a => Assert.Equal(AdvertisementType.Contest, a.AdType));
        }

        [Fact]
        public void SampleMemberSignsInAndPointBalanceGrows()
        {
            IContactRepository repository = new ContactRepository("token");

            var contact = repository.Login("member@mail.example", "secret", "device");
            var balance = repository.ContactGetPointBalance(contact.Id);

            Assert.Equal("member@mail.example", contact.UserName);
            // The balance is read a second time, and the test passes only if this later read is
            // strictly larger, so the mock must change the balance between calls.
            Assert.True(repository.ContactGetPointBalance(contact.Id) > balance);
        }

        [Fact]
        public void MenuHasGroupsRecipeDealAndCurrency()
        {
            IMenuRepository repository = new MenuRepository();

            var mobileMenu = repository.GetMobileMenu();
            var mainMenu = mobileMenu.Menus[0];
            // Node 1 of the main menu must be a group node whose first two children are item nodes
            // holding a recipe and a deal; otherwise these casts throw InvalidCastException before
            // any assert runs.
            var meals = (MenuGroupNode)mainMenu.MenuNodes[1];
            var recipe = (Recipe)((MenuItemNode)meals.MenuNodes[0]).Item;
            var deal = (Deal)((MenuItemNode)meals.MenuNodes[1]).Item;

            Assert.Equal("Main menu", mainMenu.Description);
            Assert.Equal(11, mainMenu.MenuNodes.Count);
            Assert.Equal(new[] { "Bread", "Meat", "Cheese" }, recipe.Ingredients.Select(i => i.Item.Description));
            Assert.Equal(new[] { "Bread type", "Heating method" }, recipe.RecipeLines[0].ProductModifierGroups.Select(g => g.Description));
            Assert.Equal(new[] { "Main dish", "Main dish two" }, deal.DealLines.Select(l => l.Description));
            Assert.Equal("USD", mobileMenu.Currency.Id);
            Assert.Equal(CurrencyRoundingMethod.ROUND_HALF_UP, mobileMenu.Currency.SaleRoundingMethod);
        }
    }
}
