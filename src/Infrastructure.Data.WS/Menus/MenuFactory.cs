/*
 * Turns a service menu contract into the domain menu tree by resolving each menu line's id against
 * the lookup lists held by the MobileMenu given to the constructor. BuildEntity walks the
 * top-level nodes. CreateGroupNode recurses through nested groups, and CreateItemNode turns node
 * lines into item nodes whose item comes from GetProduct, GetRecipe or GetDeal. Deals, recipes and
 * modifiers are expanded further through GetItem and the deal-line and modifier-group builders,
 * which also search MobileMenu by Id. Each lookup is a linear FirstOrDefault scan, so a duplicated
 * Id resolves to its first entry.
 */
using Domain.Images;
using Domain.Menus;
using Infrastructure.Data.WS.Images;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Infrastructure.Data.WS.Menus
{
    internal class MenuFactory
    {
        /// <summary>
        /// Source of the Deals, Prods, Recipes, Items, ProductModifierGroups and DealModifierGroups
        /// lists that the Get methods search. It is fixed for the factory's lifetime.
        /// </summary>
        readonly LSOmni.Contracts.Data.Loyalty.Menu.MobileMenu MobileMenu;

        public MenuFactory(LSOmni.Contracts.Data.Loyalty.Menu.MobileMenu mobileMenu)
        {
            this.MobileMenu = mobileMenu;
        }

        /// <summary>
        /// Builds the domain menu and its node tree. For a top-level node flagged ITN, its lines
        /// are added as item nodes directly at the menu's top level, ahead of the group node
        /// itself. CreatedDateTime is the local time of mapping, not a value from the contract.
        /// </summary>
        public Domain.Menus.Menu BuildEntity(LSOmni.Contracts.Data.Loyalty.Menu.Menu menu)
        {
            var newMenu = new Domain.Menus.Menu(menu.Id);
            newMenu.Description = menu.Des;
            newMenu.CreatedDateTime = DateTime.Now;
            newMenu.ValidDescription = menu.VDes;
            newMenu.DefaultMenu = menu.DefM;
            var menuNodes = new List<MenuNode>();

            foreach (LSOmni.Contracts.Data.Loyalty.Menu.MenuNode item in menu.MenuNodes)
            {
                if (item.ITN)
                {
                    CreateItemNode(item.Lines, menuNodes, newMenu);
                }
                CreateGroupNode(item, menuNodes, newMenu);
            }
            
            newMenu.MenuNodes = menuNodes;

            return newMenu;
        }

        /// <summary>
        /// Maps a group node and, recursively, its MGN children into menuGroupNode.MenuNodes. The
        /// group is appended to domainMNodes only if it ends up with at least one child, so a group
        /// whose only child is a group with no lines adds nothing at either level.
        /// </summary>
        void CreateGroupNode(LSOmni.Contracts.Data.Loyalty.Menu.MenuNode menuNode,
                                         List<MenuNode> domainMNodes, Domain.Menus.Menu domainMenu)
        {
            var menuGroupNode = new Domain.Menus.MenuGroupNode(menuNode.Id);
            menuGroupNode.Description = menuNode.Des;
            menuGroupNode.DisplayOrder = menuNode.Ord;
            menuGroupNode.Image = MapToImageView(menuNode.Img);
            menuGroupNode.MenuNodes = new List<MenuNode>();

            // Lines of a node flagged ITN are not mapped here; for top-level nodes BuildEntity has
            // already placed them at the menu's top level, so they do not appear twice.
            if (menuNode.Lines.Count != 0 && (!menuNode.ITN))
            {
                CreateItemNode(menuNode.Lines, menuGroupNode.MenuNodes, domainMenu);
            }
            if (menuNode.MGN != null && menuNode.MGN.Count != 0)
            {
                foreach (LSOmni.Contracts.Data.Loyalty.Menu.MenuNode mNodeChild in menuNode.MGN)
                {
                    CreateGroupNode(mNodeChild, menuGroupNode.MenuNodes, domainMenu);
                }
            }
            if (menuGroupNode.MenuNodes.Count != 0)
            {
                domainMNodes.Add(menuGroupNode);
            }
        }

        /// <summary>
        /// Adds one item node per line, in line order. Product, Recipe and Deal lines are resolved
        /// by id. Any other line type, or a product or recipe id missing from MobileMenu, leaves
        /// Item null; that node is still added, with no description or image. A resolved item has
        /// the menu's Id stamped on it and gives the node its description and its first image.
        /// </summary>
        void CreateItemNode(List<LSOmni.Contracts.Data.Loyalty.Menu.MenuNodeLine> menuNodeLines, List<MenuNode> domainMNodes, Domain.Menus.Menu domainMenu)
        {
            foreach (LSOmni.Contracts.Data.Loyalty.Menu.MenuNodeLine childNode in menuNodeLines)
            {
                var menuItemNode = new Domain.Menus.MenuItemNode(childNode.Id);

                if (childNode.NodeLineType == LSOmni.Contracts.Data.Loyalty.Menu.NodeLineType.Product)
                {
                    menuItemNode.Item = GetProduct(childNode.Id);
                }
                else if (childNode.NodeLineType == LSOmni.Contracts.Data.Loyalty.Menu.NodeLineType.Recipe)
                {
                    menuItemNode.Item = GetRecipe(childNode.Id);
                }
                else if (childNode.NodeLineType == LSOmni.Contracts.Data.Loyalty.Menu.NodeLineType.Deal)
                {
                    menuItemNode.Item = GetDeal(childNode.Id);
                }
               
                if (menuItemNode.Item != null)
                {
                    menuItemNode.Item.MenuId = domainMenu.Id;
                    menuItemNode.Description = menuItemNode.Item.Description;
                    if (menuItemNode.Item.Images != null && menuItemNode.Item.Images.Count > 0)
                    {
                        menuItemNode.Image = menuItemNode.Item.Images[0];
                    }
                }
                domainMNodes.Add(menuItemNode);
            }
        }

        /// <summary>
        /// Never returns null. An id not found in MobileMenu.Deals yields a bare Deal carrying just
        /// that id, with no lines, description or price mapped.
        /// </summary>
        Deal GetDeal(string idIn)
        {
            Deal dealMenu = null;
            LSOmni.Contracts.Data.Loyalty.Menu.Deal dealWs = MobileMenu.Deals.FirstOrDefault(i => i.Id == idIn);
            if (dealWs != null)
            {
                dealMenu = MapToDeal(dealWs);
                dealMenu.DealLines = GetDealLines(dealWs.Id, dealWs.DL);
            }
            else
            {
                dealMenu = new Deal(idIn);
            }
            return dealMenu;
        }

        /// <summary>
        /// Maps each deal line in order, keeping only the first of its images when it has any. Its
        /// items and modifier groups are filled through GetDealLineItems and GetDealModifierGroups.
        /// </summary>
        List<DealLine> GetDealLines(string idIn, List<LSOmni.Contracts.Data.Loyalty.Menu.DealLine> dealLineWs)
        {
            var dealLines = new List<DealLine>();
            foreach (var item in dealLineWs)
            {
                var dealLineMenu = new DealLine(item.Id);
                dealLineMenu.Description = item.Des;
                dealLineMenu.DefaultItemId = item.DItId;
                if (item.Img != null && item.Img.Count > 0)
                {
                    dealLineMenu.Image = MapToImageView(item.Img[0]);
                }

                dealLineMenu.DealLineItems = GetDealLineItems(item.Id, item.DIts);
                dealLineMenu.DealModifierGroups = GetDealModifierGroups(item.Id, item.DMG);

                dealLines.Add(dealLineMenu);
            }
            return dealLines;
        }

        /// <summary>
        /// Resolves each deal line item to a product or, failing that, to a fully detailed recipe.
        /// Ids matching neither are dropped, so the result can be shorter than dliWs.
        /// </summary>
        List<DealLineItem> GetDealLineItems(string idIn, List<LSOmni.Contracts.Data.Loyalty.Menu.DealLineItem> dliWs)
        {
            var dealLineItems = new List<DealLineItem>();

            foreach (var dliItem in dliWs)
            {
                // Passing false skips the deal lookup; since GetDeal returns a placeholder for
                // unknown ids, that lookup would otherwise match any id.
                MenuItem menuItem = GetMenuItem(dliItem.Id,false); 
                if(menuItem != null)
                {
                    dealLineItems.Add(new DealLineItem 
                        { DealLineMenuItem = menuItem, PriceAdjustment = dliItem.PrAdj  });
                }
            }
            return dealLineItems;
        }

        /// <summary>
        /// Produces one group per entry, in order. An id not found in MobileMenu.DealModifierGroups
        /// still adds a group, with no Id and an empty modifier list.
        /// </summary>
        List<DealModifierGroup> GetDealModifierGroups(string idIn, List<LSOmni.Contracts.Data.Loyalty.Menu.DealModifierGroup> dmgWs)
        {
            var dealModifierGroups = new List<DealModifierGroup>();
            foreach (var dmgItem in dmgWs)
            {
                dealModifierGroups.Add(GetDealModifierGroup(dmgItem.Id));
            }
            return dealModifierGroups;
        }

        /// <summary>
        /// Looks up the group definition by id and copies its selection limits and modifiers.
        /// DealModifiers is created before the lookup, so a missing id returns a group with an
        /// empty list rather than a null one.
        /// </summary>
        DealModifierGroup GetDealModifierGroup(string idIn)
        {
            var dealMG = new DealModifierGroup();
            dealMG.DealModifiers = new List<DealModifier>();
            LSOmni.Contracts.Data.Loyalty.Menu.DealModifierGroup dmg = MobileMenu.DealModifierGroups.FirstOrDefault(i => i.Id == idIn);
            if (dmg != null)
            {
                bool singleSelection = false;
                dealMG.Id = dmg.Id;
                dealMG.MaxSelection = Convert.ToInt32(dmg.MaxS);
                dealMG.MinSelection = Convert.ToInt32(dmg.MinS);
                dealMG.RequiredSelection = dmg.RqS;
                // A group with both limits equal to 1 is a pick-exactly-one choice. For example,
                // MinS 1 and MaxS 1 set the flag, but MinS 0 and MaxS 1 do not.
                if (dealMG.MinSelection == 1 && dealMG.MaxSelection == 1)
                {
                    singleSelection = true;
                }

                foreach (LSOmni.Contracts.Data.Loyalty.Menu.DealModifier dmItem in dmg.DM)
                {
                    var dealModifier = new DealModifier 
                    {
                        Description = dmItem.Desc,
                        Id = dmItem.Id,
                        Item = GetItem(dmItem.ItemId),
                        RequiredSelection = dmItem.RqS, 
                        Price = dmItem.Pri, 
                        MinQty = dmItem.MinS, 
                        MaxQty = dmItem.MaxS
                    }; 
                    dealMG.DealModifiers.Add(dealModifier);
                }

                // In a pick-exactly-one group the first modifier starts with Qty 1, so one choice
                // is already made. The other modifiers keep their default Qty.
                if (dealMG.DealModifiers.Count > 0 && singleSelection)
                {
                    dealMG.DealModifiers[0].Qty = 1;
                }
            }            
            return dealMG;
        }

        /// <summary>
        /// Returns null when the id is not in MobileMenu.Recipes. With loadDetail true it also maps
        /// ingredients and adds one RecipeLine with an empty id that holds the recipe's product
        /// modifier groups. GetItem passes false, so resolving an ingredient's item does not map
        /// ingredients again.
        /// </summary>
        Recipe GetRecipe(string idIn, bool loadDetail = true)
        {
            Recipe recipeInMenu = null;
            LSOmni.Contracts.Data.Loyalty.Menu.Recipe recipeWs = MobileMenu.Recipes.FirstOrDefault(i => i.Id == idIn);
            if (recipeWs != null)
            {
                recipeInMenu = MapToRecipe(recipeWs); 
                recipeInMenu.Images = MapToImageViews(recipeWs.Img);

                if (loadDetail)
                {
                    recipeInMenu.Ingredients = MapToIngredients(recipeWs.Ingr);
                    var rcpLine = new RecipeLine("");
                    rcpLine.ProductModifierGroups = GetProdModGroup(recipeInMenu.Id, recipeWs.PMGIds);
                    recipeInMenu.RecipeLines.Add(rcpLine);
                }
            }
            return recipeInMenu;
        }
        
        /// <summary>
        /// Maps the listed product modifier group ids in order and skips ids absent from
        /// MobileMenu. Each modifier's item comes from GetItem and may be null. Qty and OriginalQty
        /// both start at the contract's Qty.
        /// </summary>
        List<ProductModifierGroup> GetProdModGroup(string idIn, List<string> pmgIds)
        {
            var productMG = new List<ProductModifierGroup>();
            foreach (string pmgId in pmgIds)
            {
                LSOmni.Contracts.Data.Loyalty.Menu.ProductModifierGroup pmg = MobileMenu.ProductModifierGroups.FirstOrDefault(i => i.Id == pmgId);
                if (pmg != null)
                {
                    var prodModGroup = new ProductModifierGroup(pmg.Id);
                    prodModGroup.ProductModifiers = new List<ProductModifier>();
                    prodModGroup.Description = pmg.Des;
                    prodModGroup.MaxSelection = pmg.MaxS;
                    prodModGroup.MinSelection = pmg.MinS;
                    prodModGroup.RequiredSelection = pmg.RqS;
                    foreach (LSOmni.Contracts.Data.Loyalty.Menu.ProductModifier prodItem in pmg.PM)
                    {
                        var prodMods = new ProductModifier(prodItem.Id)
                        {
                            Item = GetItem(prodItem.It),
                            Description = prodItem.Desc,
                            MaxQty = prodItem.MaxS,
                            MinQty = prodItem.MinS,
                            Price = prodItem.Pri,
                            Qty = prodItem.Qty,
                            OriginalQty = prodItem.Qty,
                            Uom = prodItem.UOM,
                            RequiredSelection = prodItem.RqS
                        };                        
                        prodModGroup.ProductModifiers.Add(prodMods);
                    }
                    productMG.Add(prodModGroup);
                }
            }
            return productMG;
        }

        /// <summary>
        /// Returns null when no product has this id.
        /// </summary>
        Product GetProduct(string idIn)
        {
            Product productInMenu = null;

            LSOmni.Contracts.Data.Loyalty.Menu.Product productWs = MobileMenu.Prods.FirstOrDefault(i => i.Id == idIn);
            if (productWs != null)
            {
                productInMenu = MapToProduct(productWs);
            }

            return productInMenu;
        }


        /// <summary>
        /// With searchInDeals false, as GetDealLineItems passes, it tries a product and then a
        /// fully detailed recipe, and returns null when neither list has the id.
        /// </summary>
        MenuItem GetMenuItem(string idIn,bool searchInDeals = true )
        {
            MenuItem itemInMenu = null;
            if (searchInDeals)
            {
                itemInMenu = GetDeal(idIn);
            }
            if (itemInMenu == null)
            {
                itemInMenu = GetProduct(idIn);
                if (itemInMenu == null)
                {
                    itemInMenu = GetRecipe(idIn);
                }                
            }
            return itemInMenu;
        }

        /// <summary>
        /// Resolves an id to a lightweight Item carrying only a description. It searches Items,
        /// then Prods, then Recipes without detail, and returns null if none match. Each branch
        /// falls back to the id when the description is null or whitespace, so an entry with Des "
        /// " and Id "I1" gets Description "I1".
        /// </summary>
        Item GetItem(string idIn)
        {
            Item itemInMenu = null;
            LSOmni.Contracts.Data.Loyalty.Menu.Item itemWs = MobileMenu.Items.FirstOrDefault(i => i.Id == idIn);
            if (itemWs != null)
            {
                itemInMenu = new Item(idIn);
                itemInMenu.Description = string.IsNullOrWhiteSpace(itemWs.Des) ? itemWs.Id : itemWs.Des;             
            }
            else
            {
                var prodMenuItem = GetProduct(idIn);
                if (prodMenuItem != null)
                {
                    itemInMenu = new Item(idIn);
                    itemInMenu.Description = string.IsNullOrWhiteSpace(prodMenuItem.Description) ? prodMenuItem.Id : prodMenuItem.Description;
                }
                else
                {
                    var recipeMenuItem = GetRecipe(idIn, false);
                    if (recipeMenuItem != null)
                    {
                        itemInMenu = new Item(idIn);
                        itemInMenu.Description = string.IsNullOrWhiteSpace(recipeMenuItem.Description) ? recipeMenuItem.Id : recipeMenuItem.Description;
                    }
                }
            }
            return itemInMenu;
        }


        /// <summary>
        /// Copies a deal's header fields only; GetDeal fills DealLines afterwards.
        /// </summary>
        Deal MapToDeal(LSOmni.Contracts.Data.Loyalty.Menu.Deal dealWs)
        {
            var dealInMenu = new Deal(dealWs.Id);
            dealInMenu.Description = dealWs.Des;
            // The first pattern deletes markup tags, including an unclosed tag that runs to the
            // end of the text. The second turns each three consecutive CRLFs into one newline, and
            // the result is trimmed. For example, "<p>Hot</p>" followed by three CRLFs and "Spicy
            // " becomes "Hot", a newline, then "Spicy". Det must not be null, because
            // Regex.Replace throws on null input.
            dealInMenu.Details = Regex.Replace(Regex.Replace(dealWs.Det, @"<[^>]*(>|$)", string.Empty), @"\r\n\r\n\r\n", System.Environment.NewLine).Trim();

            dealInMenu.Images = MapToImageViews(dealWs.Img);

            dealInMenu.Price = dealWs.Pri;

            return dealInMenu;
        }

        /// <summary>
        /// Maps each ingredient in order and resolves its item through GetItem, which gives null
        /// for unknown ids. When Qty exceeds MaxQty the maximum is raised to Qty, so Qty 3 with
        /// MaxQty 2 yields MaxQty 3; the raised value is also written back into the contract
        /// object.
        /// </summary>
        List<Ingredient> MapToIngredients(List<LSOmni.Contracts.Data.Loyalty.Menu.Ingredient> ingrWs)
        {
            var ingredientsInMenu = new List<Ingredient>();
            foreach (LSOmni.Contracts.Data.Loyalty.Menu.Ingredient ingrItem in ingrWs)
            {
                var ingr = new Ingredient();
                if (ingrItem.Qty > ingrItem.MaxQty)
                {
                    ingrItem.MaxQty = ingrItem.Qty;
                }
                ingr.MaxQty = ingrItem.MaxQty;
                ingr.MinQty = ingrItem.MQty;
                ingr.Qty = ingrItem.Qty;
                ingr.OriginalQty = ingrItem.Qty;
                ingr.Uom = ingrItem.UOM;
                ingr.Id = ingrItem.Id;
                ingr.Item = GetItem(ingrItem.Id);
                ingredientsInMenu.Add(ingr);
            }
            return ingredientsInMenu;
        }

        Recipe MapToRecipe(LSOmni.Contracts.Data.Loyalty.Menu.Recipe recipeWs)
        {            
            var recipeInMenu = new Recipe(recipeWs.Id);

            recipeInMenu.Description = recipeWs.Des;
            // Tags are stripped and triple CRLFs collapsed in the same way as for deal details.
            recipeInMenu.Details = Regex.Replace(Regex.Replace(recipeWs.Det, @"<[^>]*(>|$)", string.Empty), @"\r\n\r\n\r\n", System.Environment.NewLine).Trim();

            recipeInMenu.Price = recipeWs.Pri;
            recipeInMenu.Uom = recipeWs.UOM;
            recipeInMenu.Images = MapToImageViews(recipeWs.Img);

            return recipeInMenu;
        }


        Product MapToProduct(LSOmni.Contracts.Data.Loyalty.Menu.Product prodWs)
        {            
            var productInMenu = new Product(prodWs.Id);

            productInMenu.Description = prodWs.Des;
            // Tags are stripped and triple CRLFs collapsed in the same way as for deal and recipe
            // details.
            productInMenu.Details = Regex.Replace(Regex.Replace(
                prodWs.Det, @"<[^>]*(>|$)", string.Empty), @"\r\n\r\n\r\n", System.Environment.NewLine).Trim();

            productInMenu.Price = prodWs.Pri;
            productInMenu.Images = MapToImageViews(prodWs.Img);

            return productInMenu;
        }

        /// <summary>
        /// A null list yields an empty list, never null. Each entry is converted by ImageFactory,
        /// keeping source order.
        /// </summary>
        List<ImageView> MapToImageViews(List<LSOmni.Contracts.Data.ImageView> ivList)
        {
            var imageViewList = new List<ImageView>();

            if (ivList == null)
            {
                return imageViewList;
            }

            var imageFactory = new ImageFactory();
            foreach (LSOmni.Contracts.Data.ImageView ivWs in ivList)
            {
                imageViewList.Add(imageFactory.BuildEntity(ivWs));
            }

            return imageViewList;
        }

        /// <summary>
        /// Unlike MapToImageViews, null input gives null here.
        /// </summary>
        ImageView MapToImageView(LSOmni.Contracts.Data.ImageView iv)
        {
            if (iv == null)
            {
                return null;
            }

            return new ImageFactory().BuildEntity(iv);
        }
    }
}
