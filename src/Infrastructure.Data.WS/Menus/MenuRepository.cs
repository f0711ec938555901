/*
 * Loads the full mobile menu from the loyalty web service and converts each menu and the currency
 * into domain types.
 */
using System;
using System.Collections.Generic;

using LSOmni.Contracts.Data;

using Domain.Menus;

using LSOmniServicePCL;

namespace Infrastructure.Data.WS.Menus
{
    public class MenuRepository : Infrastructure.Data.WS.Base.BaseRepository, Domain.Menus.IMenuRepository
    {
        #region Public Methods

        public MobileMenu GetMobileMenu()
        {
            try
            {
                // Fixed values are sent for the table number and login on every call.
                string tableNo = "0";
                string login = "";
                LSOmni.Contracts.Data.Loyalty.Menu.MobileMenu wsMenu = new Loyalty().MenusGetAll(tableNo, login);

                // MenuFactory is given the whole service menu as well as each menu passed to
                // BuildEntity.
                MenuFactory menuFactory = new MenuFactory(wsMenu);
                List<Menu> menus = new List<Menu>();
                // A null Menus list would throw and be turned into a GenericException.
                foreach (LSOmni.Contracts.Data.Loyalty.Menu.Menu menu in wsMenu.Menus)
                {
                    menus.Add(menuFactory.BuildEntity(menu));
                }

                // The domain MobileMenu keeps the service Id and gets its currency from
                // CurrencyFactory.
                return new MobileMenu(wsMenu.Id) { Menus = menus,Currency = new CurrencyFactory().BuildEntity(wsMenu.Cur)};
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }
        #endregion
    }
}
