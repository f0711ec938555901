// Example caller of the data layer: signs in the sample member, then prints the member and points, the menu and the
// adverts. Given the service's URL it goes through the WS repositories; given "mock", through the Mock repositories.
using System;
using System.Collections.Generic;
using System.Globalization;
using Domain.Advertisements;
using Domain.MemberContacts;
using Domain.Menus;
using Infrastructure.Data.WS.Utils;

namespace DataLayerExample
{
    public class Program
    {
        public static void Main(string[] args)
        {
            IContactRepository contactRepository;
            IMenuRepository menuRepository;
            IAdvertisementRepository advertisementRepository;

            // Only the first argument is checked, and the match is case-sensitive. Any other
            // value, or no argument, takes the web-service branch, with an empty string passed as
            // the URL.
            if (args.Length > 0 && args[0] == "mock")
            {
                contactRepository = new Infrastructure.Data.Mock.MemberContact.ContactRepository(string.Empty);
                menuRepository = new Infrastructure.Data.Mock.Menus.MenuRepository();
                advertisementRepository = new Infrastructure.Data.Mock.Advertisements.AdvertisementRepository(string.Empty);
            }
            else
            {
                Utils.InitWebService("example-device", args.Length > 0 ? args[0] : string.Empty);
                contactRepository = new Infrastructure.Data.WS.MemberContact.ContactRepository();
                menuRepository = new Infrastructure.Data.WS.Menus.MenuRepository();
                advertisementRepository = new Infrastructure.Data.WS.Advertisements.AdvertisementRepository();
            }

            // The Id of the signed-in contact is reused below, for the point balance and for the
            // "HOME" adverts.
            var contact = contactRepository.Login("sarah", "coffee1", "example-device");
            Console.WriteLine("Member: " + contact.UserName + " (" + contact.Email + "), "
                              + contactRepository.ContactGetPointBalance(contact.Id) + " points");

            var mobileMenu = menuRepository.GetMobileMenu();
            foreach (var menu in mobileMenu.Menus)
            {
                Console.WriteLine("Menu: " + menu.Description);
                // Each top-level menu starts its nodes at a two-space indent. The menu's single
                // currency is passed down through the whole tree.
                PrintNodes(menu.MenuNodes, "  ", mobileMenu.Currency);
            }

            foreach (var advertisement in advertisementRepository.AdvertisementsGetById("HOME", contact.Id))
            {
                Console.WriteLine("Advert: " + advertisement.Description);
            }
        }

        /// <summary>
        /// Prints each node on its own line and recurses into groups. A null list ends that branch,
        /// so the recursion stops at leaves.
        /// </summary>
        static void PrintNodes(List<MenuNode> menuNodes, string indent, Currency currency)
        {
            if (menuNodes == null)
            {
                return;
            }
            foreach (var menuNode in menuNodes)
            {
                // A node that is not an item, or an item whose Item is null, falls to the else
                // branch. It is printed without a price.
                var itemNode = menuNode as MenuItemNode;
                if (itemNode != null && itemNode.Item != null)
                {
                    // With DecimalPlaces 2 and Price 3.5 the format is "F2", giving "3.50". The
                    // invariant culture keeps '.' as the separator whatever the machine's locale.
                    var price = itemNode.Item.Price.ToString("F" + currency.DecimalPlaces, CultureInfo.InvariantCulture);
                    Console.WriteLine(indent + menuNode.Description + "  " + currency.Prefix + price + currency.Postfix);
                }
                else
                {
                    Console.WriteLine(indent + menuNode.Description);
                    // A non-group node casts to null and stops at the guard above. Each nesting
                    // level adds two spaces to the indent.
                    PrintNodes((menuNode as MenuGroupNode)?.MenuNodes, indent + "  ", currency);
                }
            }
        }
    }
}
