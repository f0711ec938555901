/*
 * Builds a fixed restaurant catalogue in memory and hands it out as a MobileMenu. The constructor
 * creates twelve item nodes once, each pairing a display entry with a Product, Recipe or Deal, and
 * then stamps menu id "1" on every node and its item. GetMobileMenu waits three seconds and then
 * arranges those same field nodes into two menus of eleven groups each, with a US-dollar currency
 * attached. The single Deal reads the items of nodes built before it, so the order of steps inside
 * the constructor matters. In each menu only the To share, Meals and Box meals groups hold items;
 * the other groups carry just a description and an image.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Domain.Images;
using Domain.Menus;

namespace Infrastructure.Data.Mock.Menus {
    /// <summary>
    /// Satisfies IMenuRepository from memory alone: the whole catalogue lives in the twelve fields
    /// below, filled once in the constructor, and no store is read or written. Each new instance
    /// runs the constructor again and builds its own nodes with new, so separate instances do not
    /// share node objects.
    /// </summary>
    public class MenuRepository:IMenuRepository {

        /// <summary>
        /// Builds the nodes in dependency order: the eleven plain nodes first, then the
        /// Supercharger deal, which reads the Item of six of them, and last the chained MenuId
        /// assignment. Moving the deal block above any node it reads, or the MenuId chain above any
        /// node, would read a field this constructor has not yet assigned.
        /// </summary>
        public MenuRepository() {
            // Each item node pairs what the menu shows (Description, Image) with the orderable
            // item in Item. Here node and product both carry the id "111" and the same
            // description, and the node's Image repeats the product's first image name and
            // AvgColor, so changing one without the other leaves the entry and its product showing
            // different pictures.
            ultimateDipsBox = new Domain.Menus.MenuItemNode("111"){
                Description = "Ultimate Dips Box",
                Image = new ImageView("tormenex_ultimate_dips_box"){
                    AvgColor = "#DCC3A4"
                },
                Item = new Domain.Menus.Product("111"){
                    Description = "Ultimate Dips Box",
                    Details = "The whole family can get their dip on with 100% chicken mini fillets, fries and a choice of dips including Tomato Ketchup, Classic Mayo, Kentucky BBQ, Sweet Chilli, Spicy Mayo and (for the spice lovers) 2 Hot 4 U. There's a choice of 12 and 16 mini fillets to share those dips around.",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_ultimate_dips_box"){
                            // AvgColor is written as a #RRGGBB hex string. Every ImageView in this
                            // file sets one, and wherever the same picture name appears twice, as
                            // in this node image and product image, both copies use the same
                            // value.
                            AvgColor = "#DCC3A4"
                        }
                    },
                    Price = 0.99m
                }};
            // The six share items, ids "111" to "116", follow the same shape, and their prices
            // rise by exactly one dollar in id order: 0.99, 1.99, 2.99, 3.99, 4.99, 5.99. This
            // Details text contains \n, which the C# literal turns into a real newline character
            // inside the string.
            wickedVarietyBucket = new MenuItemNode("112"){
                Description = "Wicked Variety Bucket",
                Image = new ImageView("tormenex_wicked_variety_bucket"){
                    AvgColor = "#E3C5A6"
                },
                Item = new Product("112"){
                    Description = "Wicked Variety Bucket",
                    Details = "Can you please all of the family some of the time? Enter the Variety meal - it's a little bit of everything. Original Recipe Chicken, Mini Fillets, Hot Wings, dips and fries.\nNow make your mind up, should you get a 10 or 6 piece bucket?",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_wicked_variety_bucket"){
                            // Images is a list, so a product can carry more than one picture. Each
                            // share item carries one, while the box meals "331" to "333" carry
                            // two.
                            AvgColor = "#E3C5A6"
                        }
                    },
                    Price = 1.99m
                }
            };
            // Description carries the ® sign while the Details text names the meal without it, so
            // a plain string comparison between the two, or with text typed without the sign, will
            // not match.
            deluxeBonelessFeast = new MenuItemNode("113"){
                Description = "Deluxe Boneless® Feast",
                Image = new ImageView("tormenex_deluxe_boneless_feast"){
                    AvgColor = "#DDC3A3"
                },
                Item = new Product("113"){
                    Description = "Deluxe Boneless® Feast",
                    Details = "You want the taste of chicken, but not to nibble around the bones. Impossible right? Think again. It is possible with the Deluxe Boneless Feast, the meal made for dippers. Comes with two large sides, fries, drink and dips. Choose between 12 or 8 pieces.",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_deluxe_boneless_feast"){
                            AvgColor = "#DDC3A3"
                        }
                    },
                    Price = 2.99m
                }
            };
            // Bargain Bucket is the last of the four products that the deal's Main dish line
            // offers. The two share items after it, "115" and "116", appear only in the To share
            // groups and in no deal line.
            bargainBucket = new MenuItemNode("114"){
                Description = "Bargain Bucket®",
                Image = new ImageView("tormenex_bargain_bucket"){
                    AvgColor = "#E4C8A4"
                },
                Item = new Product("114"){
                    Description = "Bargain Bucket®",
                    Details = "Original Recipe chicken and fries, and plenty of it. Sometimes that's all you need to turn an average day into a great one. Choose between 6, 10 or 14 pieces of Original Recipe Chicken.",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_bargain_bucket"){
                            AvgColor = "#E4C8A4"
                        }
                    },
                    Price = 3.99m
                }
            };
            // Prices use the m suffix, so 4.99 is a decimal held exactly rather than a binary
            // floating-point approximation; sums of these values keep exact cents.
            familyFeast = new MenuItemNode("115"){
                Description = "Family Feast®",
                Image = new ImageView("tormenex_family_feast"){
                    AvgColor = "#E2C7AD"
                },
                Item = new Product("115"){
                    Description = "Family Feast®",
                    Details = "Excuse fingers and don't shove, there's plenty to go round. Remember, shared food tastes better. Comes with fries, two large sides and a drink for everyone. Get the Family Feast® with 6 and 10 pieces.",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_family_feast"){
                            AvgColor = "#E2C7AD"
                        }
                    },
                    Price = 4.99m
                }
            };
            // This Details text uses the typographic apostrophe ’ rather than the ASCII one, as
            // does item "221"; a text search for a word such as You’ll has to use the same
            // character to match.
            popcornVarietyBucket = new MenuItemNode("116"){
                Description = "Popcorn Variety Bucket",
                Image = new ImageView("tormenex_popcorn_variety_bucket"){
                    AvgColor = "#DDBDA1"
                },
                Item = new Product("116"){
                    Description = "Popcorn Variety Bucket",
                    Details = "Mum, this one’s for you. Lay down the apron and potato peeler. You’ll have the whole family licking their lips with 6 pieces of Original Recipe Chicken, 4 Mini Fillets, 2 regular Popcorn Chicken, 4 regular fries and 2 dips.",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_popcorn_variety_bucket"){
                            AvgColor = "#DDBDA1"
                        }
                    },
                    Price = 5.99m
                }
            };
            // The only Recipe in the catalogue. Beyond the product-style fields it has
            // Ingredients, each a base component with quantity bounds, and RecipeLines, each a
            // named heading holding ProductModifierGroups to choose from. Its Price literal .99 is
            // the same value as 0.99.
            grilledBBQRancherBurgerMeal = new MenuItemNode("221"){
                Description = "Grilled BBQ Rancher Burger Meal",
                Image = new ImageView("tormenex_grilled_bbq_rancher_burger_meal"){
                    AvgColor = "#DECAB3"
                },
                Item = new Recipe("221"){
                    Description = "Grilled BBQ Rancher Burger Meal",
                    Details = "Being good doesn’t mean no burgers. We’ve added BBQ sauce to succulent, oven grilled 100% chicken breast fillet, light mayo and salad in a fresh deli roll. If that’s not light enough, swap fries for BBQ Beans or corn on the cob.",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_grilled_bbq_rancher_burger_meal"){
                            AvgColor = "#DECAB3"
                        }
                    },
                    Price = .99m,
                    Ingredients = new List<Ingredient>{
                        new Ingredient(){
                            // Every ingredient keeps MinQty <= Qty <= MaxQty and also sets
                            // OriginalQty. Bread starts at Qty 3 against an OriginalQty of 1, the
                            // only place in this file where the two differ; Meat is fixed at
                            // exactly one with MinQty and MaxQty both 1, and Cheese may range from
                            // 1 to 3.
                            Item = new Item(){
                                Description = "Bread"
                            },
                            MaxQty = 3,
                            MinQty = 1,
                            Qty = 3,
                            OriginalQty = 1
                        },
                        new Ingredient(){
                            Item = new Item(){
                                Description = "Meat"
                            },
                            MaxQty = 1,
                            MinQty = 1,
                            Qty = 1,
                            OriginalQty = 1
                        },
                        new Ingredient(){
                            Item = new Item(){
                                Description = "Cheese"
                            },
                            MaxQty = 3,
                            MinQty = 1,
                            Qty = 1,
                            OriginalQty = 1
                        }
                    },
                    RecipeLines = new List<RecipeLine>{
                        new RecipeLine(){
                            // A recipe line gathers related modifier groups under one heading.
                            // Both lines of this recipe set Image to null explicitly, so anything
                            // showing a recipe line here gets no picture to draw.
                            Description = "Bread",
                            Image = null,
                            ProductModifierGroups = new List<ProductModifierGroup>{
                                new ProductModifierGroup(){
                                    // MinSelection 0 and MaxSelection 1 make the bread choice
                                    // optional with at most one pick. DefaultItemId "123" matches
                                    // the White modifier below, which is the one bread in this
                                    // group priced at 0.
                                    Description = "Bread type",
                                    MaxSelection = 1,
                                    MinSelection = 0,
                                    DefaultItemId = "123",
                                    ProductModifiers = new List<ProductModifier>{
                                        new ProductModifier("341"){
                                            // Each modifier starts with Qty and OriginalQty at 0
                                            // and may rise to MaxQty, here 1. Whole wheat is
                                            // priced .49, against .60 for spelt and 0 for white.
                                            Item = new Item(){
                                                Description = "Whole wheat"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = .49m
                                        },
                                        new ProductModifier("132"){
                                            Item = new Item(){
                                                Description = "Spelt"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = .60m
                                        },
                                        new ProductModifier("123"){
                                            Item = new Item(){
                                                Description = "White"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 0m
                                        }
                                    }
                                },
                                new ProductModifierGroup(){
                                    Description = "Heating method",
                                    MaxSelection = 1,
                                    MinSelection = 1,
                                    DefaultItemId = "124",
                                    ProductModifiers = new List<ProductModifier>{
                                        new ProductModifier("5"){
                                            // In the Heating method group MinSelection and
                                            // MaxSelection are both 1, so exactly one pick is
                                            // asked for, and DefaultItemId "124" names Heated.
                                            // Grilled carries the id "5", the same id as every
                                            // modifier in the Toppings line below, so within this
                                            // recipe an id of "5" does not single out one
                                            // modifier.
                                            Item = new Item(){ Description = "Grilled"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 0m
                                        },
                                        new ProductModifier("124"){
                                            Item = new Item(){
                                                Description = "Heated"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 0m
                                        }
                                    }
                                }
                            }
                        },
                        new RecipeLine(){
                            Description = "Toppings",
                            Image = null,
                            ProductModifierGroups = new List<ProductModifierGroup>{
                                new ProductModifierGroup(){
                                    // Up to three meat picks with none required by the group
                                    // counts. Each meat also has its own MaxQty of 3, so the
                                    // group's selection bound and the per-item quantity bound are
                                    // set separately and can be changed independently.
                                    Description = "Meat",
                                    MaxSelection = 3,
                                    MinSelection = 0,
                                    DefaultItemId = "125",
                                    ProductModifiers = new List<ProductModifier>(){
                                        new ProductModifier("5"){
                                            // Bacon, Ham and Salami are all built with the id "5"
                                            // and differ by Item description and Price (.70, .62
                                            // and .41); anything that tells them apart has to use
                                            // the description or the position in the list rather
                                            // than the id.
                                            Item = new Item(){
                                                Description = "Bacon"
                                            },
                                            MinQty = 0,
                                            MaxQty = 3,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = .70m
                                        },
                                        new ProductModifier("5"){
                                            Item = new Item(){
                                                Description = "Ham"
                                            },
                                            MinQty = 0,
                                            MaxQty = 3,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 0.62m
                                        },
                                        new ProductModifier("5"){
                                            Item = new Item(){
                                                Description = "Salami"
                                            },
                                            MinQty = 0,
                                            MaxQty = 3,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 0.41m
                                        }
                                    }
                                },
                                new ProductModifierGroup(){
                                    Description = "Vegetables",
                                    MaxSelection = 2,
                                    MinSelection = 0,
                                    DefaultItemId = "126",
                                    ProductModifiers = new List<ProductModifier>{
                                        new ProductModifier("5"){
                                            // At most two vegetables may be picked, yet each may
                                            // go to a higher quantity of its own: onions up to 5
                                            // and tomatos up to 6. Both are priced 0.
                                            Item = new Item(){
                                                Description = "Onions"
                                            },
                                            MinQty = 0,
                                            MaxQty = 5,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 0m
                                        },
                                        new ProductModifier("5"){
                                            Item = new Item(){
                                                Description = "Tomatos"
                                            },
                                            MinQty = 0,
                                            MaxQty = 6,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 0m
                                        }
                                    }
                                },
                                new ProductModifierGroup(){
                                    Description = "Sauces",
                                    MaxSelection = 0,
                                    MinSelection = 0,
                                    DefaultItemId = "126",
                                    ProductModifiers = new List<ProductModifier>{
                                        new ProductModifier("5"){
                                            // The Sauces group sets both MinSelection and
                                            // MaxSelection to 0 and carries DefaultItemId "126",
                                            // the same value as the Vegetables group above. Its
                                            // three sauces are priced 0 and capped at MaxQty 1
                                            // each.
                                            Item = new Item(){
                                                Description = "BBQ"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 0m
                                        },
                                        new ProductModifier("5"){
                                            Item = new Item(){
                                                Description = "Ranch"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 0m
                                        },
                                        new ProductModifier("5"){
                                            Item = new Item(){
                                                Description = "mayonnaise"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 0m
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };
            // Item "223" is built before the deal because the deal's second line reads its Item.
            // In both Meals groups it is listed after the deal, giving the order "221", "222",
            // "223".
            popcornChickenMeal = new MenuItemNode("223"){
                Description = "Popcorn Chicken® Meal",
                Image = new ImageView("tormenex_popcorn_meal"){
                    AvgColor = "#E0C8B5"
                },
                Item = new Product("223"){
                    Description = "Popcorn Chicken® Meal",
                    Details = "Get ready for irresistible bites of 100% chicken breast. You can't stop popping them until they're gone gone gone. This is tasty chicken and will draw diving fingers from friends and family alike. Fend them off with a fistful of fries and a cry of 'get your own!'",
                    Images = new List<ImageView>{
                       new ImageView("tormenex_popcorn_meal"){
                            AvgColor = "#E0C8B5"
                        }
                    },
                    Price = 2.99m
                }
            };
            // The three box meals, "331" to "333", each list two product images: their own box
            // picture first, then the shared tormenex_burgers picture, whose AvgColor #E4D0B5
            // matches the Burgers group image set in GetMobileMenu.
            bigDaddy = new MenuItemNode("331"){
                Description = "Big Daddy",
                Image = new ImageView("tormenex_big_daddy_box"){
                    AvgColor = "#D8B499"
                },
                Item = new Product("331"){
                    Description = "Big Daddy",
                    Details = "Maybe you've just felled a mighty oak or trained a bird of prey, but when you've got your hunger on only the Big Daddy meal will do. The toasted sesame bun barely contains the whole chicken breast fillet, hash brown, bacon and slice of cheese. You'll also find Daddies Ketchup and our signature mayonnaise in there too. There's more. How about a piece of Original Recipe Chicken and a side to go with it? Naturally this meal is served with large fries and drink. Question is, can you handle it?",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_big_daddy_box"){
                            // Only the first product image matches the node's own Image; code that
                            // takes Images[0] gets the box picture, and the burgers picture is
                            // reached only at index 1.
                            AvgColor = "#D8B499"
                        },
                        new ImageView("tormenex_burgers"){
                            AvgColor = "#E4D0B5"
                        }
                    },
                    Price = .99m
                }
            };
            // The ™ sign is part of Description, so an exact match on this name must include it.
            // At 1.99 this item sits between Big Daddy at .99 and Wicked Zinger at 2.99.
            fullyLoaded = new MenuItemNode("332"){
                Description = "Fully Loaded™",
                Image = new ImageView("tormenex_fully_loaded_box"){
                    AvgColor = "#DBB7A1"
                },
                Item = new Product("332"){
                    Description = "Fully Loaded™",
                    Details = "Sometimes hunger demands more. Sometimes you need to get the most for your money. So how about this: a 100% chicken breast Fillet Burger, a piece of Original Recipe Chicken, a regular side, hot fries and drink. Tower up with a hash brown and slice of cheese on the burger. Room for more? Go large on the fries and drink.",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_fully_loaded_box"){
                            AvgColor = "#DBB7A1"
                        },
                        new ImageView("tormenex_burgers"){
                            AvgColor = "#E4D0B5"
                        }
                    },
                    Price = 1.99m
                }
            };
            // Last of the box meals, so the Box meals groups list prices .99, 1.99 and 2.99 in
            // list order.
            wickedZinger = new MenuItemNode("333"){
                Description = "Wicked Zinger®",
                Image = new ImageView("tormenex_wicked_zinger_box"){
                    AvgColor = "#D9B19A"
                },
                Item = new Product("333"){
                    Description = "Wicked Zinger®",
                    Details = "So much spice in one box demands respect. Who knows what might happen if the fries bump against the Zinger burger? Or the Hot Wings. Probably best to carefully take your seat and start eating. Douse that spice with a drink. Phew that was close.",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_wicked_zinger_box"){
                            AvgColor = "#D9B19A"
                        },
                        new ImageView("tormenex_burgers"){
                            AvgColor = "#E4D0B5"
                        }
                    },
                    Price = 2.99m
                }
            };
            // The only Deal. Besides the usual product fields it has DealLines, each a slot filled
            // from a set of other menu items with its own modifier groups. Its id "222" places it
            // between the recipe and the popcorn meal in the Meals groups, and its price is .99.
            superchargerMeal = new MenuItemNode("222"){
                Description = "Supercharger Meal",
                Image = new ImageView("tormenex_supercharger_meal"){
                    AvgColor = "#DABCA3"
                },
                Item = new Deal("222"){
                    Description = "Supercharger Meal",
                    Details = "If you're in need of a full-scale fill-up, try our new Supercharger. Two succulent mini breast fillets, souped up with delicious tangy sauce and brought together in a big tasty sub roll. And with extra large fries and a regular drink to wash it all down, there's no better way to fire yourself up for the rest of the day.",
                    Images = new List<ImageView>{
                        new ImageView("tormenex_supercharger_meal"){
                            AvgColor = "#DABCA3"
                        }
                    },
                    Price = .99m,
                    DealLines = new List<DealLine>{
                        new DealLine(){
                            // The line sets MinQty 1, and DefaultItemId "111" equals the id of the
                            // Ultimate Dips Box, the first of the four products offered below.
                            Description = "Main dish",
                            MinQty = 1,
                            DefaultItemId = "111",
                            DealLineItems = new List<DealLineItem>{
                                new DealLineItem(){
                                    // DealLineMenuItem takes the Item of a node built earlier in
                                    // this constructor, not the node itself, so each line lists
                                    // orderable products or recipes rather than menu entries with
                                    // their display images.
                                    DealLineMenuItem = ultimateDipsBox.Item
                                },
                                new DealLineItem(){
                                    DealLineMenuItem = wickedVarietyBucket.Item
                                },
                                new DealLineItem(){
                                    DealLineMenuItem = deluxeBonelessFeast.Item
                                },
                                new DealLineItem(){
                                    DealLineMenuItem = bargainBucket.Item
                                }
                            },
                            DealModifierGroups = new List<DealModifierGroup>{
                                new DealModifierGroup(){
                                    // Deal modifier groups use a RequiredSelection flag instead of
                                    // the MinSelection and MaxSelection counts used by recipe
                                    // groups. Here the group and both of its sauces set the flag
                                    // to false.
                                    RequiredSelection = false,
                                    Description = "Sauces",
                                    DealModifiers = new List<DealModifier>{
                                        new DealModifier(){
                                            // Ketchup and BBQ Sauce are each priced .49, start at
                                            // Qty 0 and are capped at MaxQty 1.
                                            RequiredSelection = false,
                                            Item = new Item(){
                                                Description = "Ketchup"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = .49m
                                        },
                                        new DealModifier(){
                                            RequiredSelection = false,
                                            Item = new Item(){
                                                Description = "BBQ Sauce"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = .49m
                                        }
                                    }
                                },
                                new DealModifierGroup(){
                                    RequiredSelection = true,
                                    Description = "Drinks",
                                    DealModifiers = new List<DealModifier>{
                                        new DealModifier(){
                                            // In the Drinks group the group flag and every drink's
                                            // flag are true. All three drinks are priced alike at
                                            // 1.29, above the .99 price set on the deal itself,
                                            // and each is capped at MaxQty 1.
                                            RequiredSelection = true,
                                            Item = new Item(){
                                                Description = "Coke"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 1.29m
                                        },
                                        new DealModifier(){
                                            RequiredSelection = true,
                                            Item = new Item(){
                                                Description = "Pepsi"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 1.29m
                                        },
                                        new DealModifier(){
                                            RequiredSelection = true,
                                            Item = new Item(){
                                                Description = "Sprite"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = 1.29m
                                        }
                                    }
                                }
                            }
                        },
                        new DealLine(){
                            Description = "Main dish two",
                            MinQty = 1,
                            DefaultItemId = "221",
                            DealLineItems = new List<DealLineItem>{
                                new DealLineItem(){
                                    // The second line mixes kinds: "221" is a Recipe and "223" a
                                    // Product, both accepted as DealLineMenuItem, and
                                    // DefaultItemId "221" names the recipe. Neither line offers
                                    // the box meals or the share items "115" and "116".
                                    DealLineMenuItem = grilledBBQRancherBurgerMeal.Item
                                },
                                new DealLineItem(){
                                    DealLineMenuItem = popcornChickenMeal.Item
                                }
                            },
                            DealModifierGroups = new List<DealModifierGroup>{
                                new DealModifierGroup(){
                                    // This group repeats the first line's Sauces group with the
                                    // same names and prices, but as separately constructed
                                    // objects, so editing one does not change the other. This line
                                    // has no Drinks group.
                                    RequiredSelection = false,
                                    Description = "Sauces",
                                    DealModifiers = new List<DealModifier>{
                                        new DealModifier(){
                                            RequiredSelection = false,
                                            Item = new Item(){
                                                Description = "Ketchup"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = .49m
                                        },
                                        new DealModifier(){
                                            RequiredSelection = false,
                                            Item = new Item(){
                                                Description = "BBQ Sauce"
                                            },
                                            MinQty = 0,
                                            MaxQty = 1,
                                            Qty = 0,
                                            OriginalQty = 0,
                                            Price = .49m
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };
            // A chained assignment: C# assignment is right-associative, so the value "1" flows
            // leftwards through every assignment and each node and each node's Item ends with
            // MenuId "1". It runs last so all twelve fields are set. Nodes placed in the Lunch
            // menu, whose id is "2", also carry "1".
            ultimateDipsBox.Item.MenuId = ultimateDipsBox.MenuId =
            wickedVarietyBucket.Item.MenuId = wickedVarietyBucket.MenuId =
            deluxeBonelessFeast.Item.MenuId = deluxeBonelessFeast.MenuId =
            bargainBucket.Item.MenuId = bargainBucket.MenuId =
            familyFeast.Item.MenuId = familyFeast.MenuId =
            popcornVarietyBucket.Item.MenuId = popcornVarietyBucket.MenuId =
            grilledBBQRancherBurgerMeal.Item.MenuId = grilledBBQRancherBurgerMeal.MenuId =
            superchargerMeal.Item.MenuId = superchargerMeal.MenuId =
            popcornChickenMeal.Item.MenuId = popcornChickenMeal.MenuId =
            bigDaddy.Item.MenuId = bigDaddy.MenuId =
            fullyLoaded.Item.MenuId = fullyLoaded.MenuId =
            wickedZinger.Item.MenuId = wickedZinger.MenuId = "1";
        }

        /// <summary>
        /// Each field holds one item node, assigned once in the constructor and read by
        /// GetMobileMenu on every call; no other member of this class reassigns them.
        /// </summary>
        private MenuItemNode ultimateDipsBox;
        private MenuItemNode wickedVarietyBucket;
        private MenuItemNode deluxeBonelessFeast;
        private MenuItemNode bargainBucket;
        private MenuItemNode familyFeast;
        private MenuItemNode popcornVarietyBucket;
        /// <summary>
        /// Holds the only node whose Item is a Recipe.
        /// </summary>
        private MenuItemNode grilledBBQRancherBurgerMeal;
        /// <summary>
        /// Holds the only node whose Item is a Deal; it must be built after the six nodes its deal
        /// lines read.
        /// </summary>
        private MenuItemNode superchargerMeal;
        private MenuItemNode popcornChickenMeal;
        private MenuItemNode bigDaddy;
        private MenuItemNode fullyLoaded;
        private MenuItemNode wickedZinger;

        /// <summary>
        /// Blocks first, then on every call builds a fresh list of menus and groups around the same
        /// twelve nodes from the fields, and attaches a newly built currency. Nothing in this
        /// method writes to the fields, so repeated calls return the same layout.
        /// </summary>
        public MobileMenu GetMobileMenu() {
            // Sleeps 3000 milliseconds on the calling thread before any work. The method is
            // synchronous and keeps no cached result, so every call pays the full three seconds.
            Thread.Sleep(3000);
            // Two menus of eleven groups each. Group ids are unique across both: "1" to "11" in
            // the main menu, and "21" to "29" then "210" and "211" in the lunch menu.
            var menus = new List<Domain.Menus.Menu>{
                new Domain.Menus.Menu("1") {
                    // The main menu sets no ValidDescription, unlike the Lunch menu below, which
                    // gives one.
                    Description = "Main menu",
                    MenuNodes = new List<MenuNode>{
                        new MenuGroupNode("1"){
                            // Only groups "1" to "3" set MenuNodes; groups "4" to "11" set just a
                            // description and image. The To share group lists the six share items
                            // in id order.
                            Description = "To share",
                            Image = new ImageView("tormenex_to_share"){
                                AvgColor = "#E4CDB5"
                            },
                            MenuNodes = new List<MenuNode>{
                                ultimateDipsBox,
                                wickedVarietyBucket,
                                deluxeBonelessFeast,
                                bargainBucket,
                                familyFeast,
                                popcornVarietyBucket
                            }
                        },
                        new MenuGroupNode("2") {
                            Description = "Meals",
                            Image = new ImageView("tormenex_meals"){
                                AvgColor = "#E3D3BD"
                            },
                            MenuNodes = new List<MenuNode>{
                                grilledBBQRancherBurgerMeal,
                                superchargerMeal,
                                popcornChickenMeal
                            }
                        },
                        new MenuGroupNode("3") {
                            Description = "Box meals",
                            Image = new ImageView("tormenex_box_meals"){
                                AvgColor = "#DFC2AB"
                            },
                            MenuNodes = new List<MenuNode>{
                                bigDaddy,
                                fullyLoaded,
                                wickedZinger
                            }
                        },
                        new MenuGroupNode("4"){
                            Description = "Burgers",
                            Image = new ImageView("tormenex_burgers"){
                                AvgColor = "#E4D0B5"
                            }
                        },
                        new MenuGroupNode("5"){
                            Description = "Salads",
                            Image = new ImageView("tormenex_salads"){
                                AvgColor = "#DCD0B5"
                            }
                        },
                        new MenuGroupNode("6"){
                            Description = "Streetwise snacks",
                            Image = new ImageView("tormenex_streetwise_snacks"){
                                AvgColor = "#DFBB96"
                            }
                        },
                        new MenuGroupNode("7"){
                            Description = "Drinks",
                            Image = new ImageView("tormenex_drinks"){
                                AvgColor = "#E5DACC"
                            }
                        },
                        new MenuGroupNode("8"){
                            Description = "Kids' choice",
                            Image = new ImageView("tormenex_kids_choice"){
                                AvgColor = "#D8BDAD"
                            }
                        },
                        new MenuGroupNode("9"){
                            Description = "Deli deluxe range",
                            Image = new ImageView("tormenex_deli_deluxe_range"){
                                AvgColor = "#E4D0B5"
                            }
                        },
                        new MenuGroupNode("10"){
                            Description = "Grilled BBQ rancher range",
                            Image = new ImageView("tormenex_grilled_bbq_racher_range"){
                                AvgColor = "#E0CDB0"
                            }
                        },
                        new MenuGroupNode("11"){
                            Description = "Desserts",
                            Image = new ImageView("tormenex_desserts"){
                                AvgColor = "#DFCFBF"
                            }
                        }
                    }
                },
                new Domain.Menus.Menu("2") {
                    Description = "Lunch menu",
                    ValidDescription = "11am - 2pm",
                    MenuNodes = new List<MenuNode>{
                        new MenuGroupNode("21"){
                            // The Lunch menu has the same eleven group names and images as the
                            // main menu but puts Desserts and then Grilled BBQ rancher range
                            // first. Its To share, Meals and Box meals groups hold the same field
                            // nodes in the same order.
                            Description = "Desserts",
                            Image = new ImageView("tormenex_desserts"){
                                AvgColor = "#DFCFBF"
                            }
                        },
                        new MenuGroupNode("22"){
                            Description = "Grilled BBQ rancher range",
                            Image = new ImageView("tormenex_grilled_bbq_racher_range"){
                                AvgColor = "#E0CDB0"
                            }
                        },
                        new MenuGroupNode("23"){
                            Description = "To share",
                            Image = new ImageView("tormenex_to_share"){
                                AvgColor = "#E4CDB5"
                            },
                            MenuNodes = new List<MenuNode>{
                                ultimateDipsBox,
                                wickedVarietyBucket,
                                deluxeBonelessFeast,
                                bargainBucket,
                                familyFeast,
                                popcornVarietyBucket
                            }
                        },
                        new MenuGroupNode("24") {
                            Description = "Meals",
                            Image = new ImageView("tormenex_meals"){
                                AvgColor = "#E3D3BD"
                            },
                            MenuNodes = new List<MenuNode>{
                                grilledBBQRancherBurgerMeal,
                                superchargerMeal,
                                popcornChickenMeal
                            }
                        },
                        new MenuGroupNode("25") {
                            Description = "Box meals",
                            Image = new ImageView("tormenex_box_meals"){
                                AvgColor = "#DFC2AB"
                            },
                            MenuNodes = new List<MenuNode>{
                                bigDaddy,
                                fullyLoaded,
                                wickedZinger
                            }
                        },
                        new MenuGroupNode("26"){
                            Description = "Burgers",
                            Image = new ImageView("tormenex_burgers"){
                                AvgColor = "#E4D0B5"
                            }
                        },
                        new MenuGroupNode("27"){
                            Description = "Salads",
                            Image = new ImageView("tormenex_salads"){
                                AvgColor = "#DCD0B5"
                            }
                        },
                        new MenuGroupNode("28"){
                            Description = "Streetwise snacks",
                            Image = new ImageView("tormenex_streetwise_snacks"){
                                AvgColor = "#DFBB96"
                            }
                        },
                        new MenuGroupNode("29"){
                            Description = "Drinks",
                            Image = new ImageView("tormenex_drinks"){
                                AvgColor = "#E5DACC"
                            }
                        },
                        new MenuGroupNode("210"){
                            Description = "Kids' choice",
                            Image = new ImageView("tormenex_kids_choice"){
                                AvgColor = "#D8BDAD"
                            }
                        },
                        new MenuGroupNode("211"){
                            Description = "Deli deluxe range",
                            Image = new ImageView("tormenex_deli_deluxe_range"){
                                AvgColor = "#E4D0B5"
                            }
                        }
                    }
                }
            };
            // US dollars with a "$" prefix, an empty postfix, "." for decimals, "," for thousands
            // and two decimal places; read together, these settings describe 1234.5 as $1,234.50.
            // RoundOffSales 0.01 with ROUND_HALF_UP names rounding to the nearest cent with halves
            // going up, so under that rule 2.345 becomes 2.35 and 2.344 becomes 2.34.
            return new MobileMenu{
                Menus = menus,
                Currency = new Currency("USD"){
                    Prefix = "$",
                    Postfix = "",
                    Symbol = "$",
                    RoundOffSales = 0.01m,
                    DecimalSeparator = ".",
                    ThousandSeparator = ",",
                    DecimalPlaces = 2,
                    SaleRoundingMethod = CurrencyRoundingMethod.ROUND_HALF_UP
                }
            };
        }
    }
}
