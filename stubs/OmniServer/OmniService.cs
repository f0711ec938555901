// Stand-in for the LS Omni server: the service methods that the Loyalty client calls, working on the data in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Domain.AppSettings;
using LSOmni.Contracts.Data;
using LSOmni.Contracts.Data.Loyalty;
using LSOmniServicePCL;
using Microsoft.AspNetCore.Http;
using SkiaSharp;

namespace OmniServer
{
    class OmniService
    {
        readonly OmniData data;
        readonly Dictionary<string, string> resetCodes = new Dictionary<string, string>();

        public OmniService(string dataFile)
        {
            data = JsonSerializer.Deserialize<OmniData>(File.ReadAllText(dataFile), Loyalty.JsonOptions);
        }

        public IResult Answer(string method, JsonElement arguments)
        {
            try
            {
                lock (data)
                {
                    return Results.Content(JsonSerializer.Serialize(Call(method, arguments), Loyalty.JsonOptions), "application/json");
                }
            }
            catch (LSOmniException ex)
            {
                return Results.Json(new { ex.StatusCode, ex.Message }, Loyalty.JsonOptions, statusCode: StatusCodes.Status400BadRequest);
            }
        }

        object Call(string method, JsonElement arguments)
        {
            string Text(string name) => arguments.GetProperty(name).GetString();
            T Argument<T>(string name) => arguments.GetProperty(name).Deserialize<T>(Loyalty.JsonOptions);

            return method switch
            {
                "Ping" => "PONG",
                "Login" => Login(Text("userName"), Text("password"), Text("deviceId")),
                "ContactCreate" => ContactCreate(Argument<Contact>("contact")),
                "ContactUpdate" => ContactUpdate(Argument<Contact>("contact")),
                "ContactGetById" => WithOffers(FindContact(Text("contactId"))),
                "ContactGetPointBalance" => FindContact(Text("contactId")).Account.PointBalance,
                "ChangePassword" => ChangePassword(Text("userName"), Text("newPassword"), Text("oldPassword")),
                "ForgotPasswordForDevice" => ForgotPassword(Text("userName")),
                "ResetPassword" => ResetPassword(Text("userName"), Text("resetCode"), Text("newPassword")),
                "AdvertisementsGetById" => data.Advertisements.Where(a => a.Id == Text("id")).SelectMany(a => a.Advertisements).ToList(),
                "AppSettingsGetByKey" => data.AppSettings.FirstOrDefault(a => a.Key == Argument<AppSettingsKey>("key")
                                                                             && a.LanguageCode == Text("languageCode"))?.Text,
                "ImageGetById" => ImageGetById(Text("id"), Argument<ImageSize>("imageSize")),
                "MenusGetAll" => data.MobileMenu,
                "StoresGetAll" => data.Stores,
                "StoreGetById" => data.Stores.FirstOrDefault(s => s.Id == Text("storeId")),
                "StoresGetbyItemInStock" => StoresGetbyItemInStock(Text("itemId"), Text("variantId"), Argument<double>("latitude"),
                                                                   Argument<double>("longitude"), Argument<double>("maxDistance"),
                                                                   Argument<int>("maxNumberOfStores")),
                "PublishedOffersGetByCardId" => OffersOfCard(Text("cardId"), Text("itemId")),
                "OrderQueueSave" => OrderQueueSave(Argument<OrderQueue>("orderQueue")),
                _ => throw new LSOmniException(StatusCode.Error, "Unknown method " + method)
            };
        }

        // Signing in binds the member to the device it signs in on.
        Contact Login(string userName, string password, string deviceId)
        {
            var contact = FindUser(userName);
            if (contact.Password != password)
            {
                throw new LSOmniException(StatusCode.EmailAndPasswordInvalid, "Wrong user name or password");
            }
            if (contact.Device?.Id != deviceId)
            {
                contact.Device = new Device(deviceId);
            }
            return WithOffers(contact);
        }

        Contact ContactCreate(Contact contact)
        {
            if (data.Contacts.Any(c => SameUserName(c, contact.UserName)))
            {
                throw new LSOmniException(StatusCode.UserNameExists, "User name " + contact.UserName + " is taken");
            }
            var number = (data.Contacts.Count + 1).ToString("D6");
            contact.Id = "MO" + number;
            contact.Card = new Card("10" + number) { Status = "Active" };
            contact.Account = new Account { Id = "MA" + number, PointBalance = 0, Scheme = data.Schemes[0] };
            data.Contacts.Add(contact);
            return WithOffers(contact);
        }

        Contact ContactUpdate(Contact changed)
        {
            var contact = FindContact(changed.Id);
            contact.FirstName = changed.FirstName;
            contact.MiddleName = changed.MiddleName;
            contact.LastName = changed.LastName;
            contact.Email = changed.Email;
            contact.Phone = changed.Phone;
            contact.Addresses = changed.Addresses;
            return WithOffers(contact);
        }

        bool ChangePassword(string userName, string newPassword, string oldPassword)
        {
            var contact = FindUser(userName);
            if (contact.Password != oldPassword)
            {
                throw new LSOmniException(StatusCode.PasswordOldInvalid, "The old password is wrong");
            }
            contact.Password = newPassword;
            return true;
        }

        // The reset code goes to the server's console, standing in for the e-mail that would carry it.
        bool ForgotPassword(string userName)
        {
            var contact = FindUser(userName);
            resetCodes[contact.Id] = Random.Shared.Next(100000, 1000000).ToString();
            Console.WriteLine("Reset code for " + contact.UserName + ": " + resetCodes[contact.Id]);
            return true;
        }

        bool ResetPassword(string userName, string resetCode, string newPassword)
        {
            var contact = FindUser(userName);
            if (!resetCodes.TryGetValue(contact.Id, out var code) || code != resetCode)
            {
                throw new LSOmniException(StatusCode.SecurityTokenInvalid, "The reset code is wrong");
            }
            resetCodes.Remove(contact.Id);
            contact.Password = newPassword;
            return true;
        }

        // The stored image scaled to fit the size asked for.
        ImageView ImageGetById(string id, ImageSize imageSize)
        {
            var image = data.Images.FirstOrDefault(i => i.Id == id);
            if (image == null)
            {
                return null;
            }
            using (var bitmap = SKBitmap.Decode(Convert.FromBase64String(image.Image)))
            {
                var scale = Math.Min((double)imageSize.Width / bitmap.Width, (double)imageSize.Height / bitmap.Height);
                var size = new SKImageInfo(Math.Max(1, (int)Math.Round(bitmap.Width * scale)), Math.Max(1, (int)Math.Round(bitmap.Height * scale)));
                using (var resized = bitmap.Resize(size, new SKSamplingOptions(SKFilterMode.Linear)))
                using (var png = resized.Encode(SKEncodedImageFormat.Png, 100))
                {
                    return new ImageView
                    {
                        Id = image.Id,
                        DisplayOrder = image.DisplayOrder,
                        Location = image.Location,
                        LocationType = image.LocationType,
                        AvgColor = image.AvgColor,
                        Format = "png",
                        Image = Convert.ToBase64String(png.ToArray()),
                        ImgSize = new ImageSize(size.Width, size.Height)
                    };
                }
            }
        }

        // The stores that hold the item (and the variant, where one is given) within maxDistance km, nearest first.
        List<Store> StoresGetbyItemInStock(string itemId, string variantId, double latitude, double longitude,
                                           double maxDistance, int maxNumberOfStores)
        {
            var holding = data.Stock.Where(s => s.ItemId == itemId && s.Quantity > 0
                                                && (string.IsNullOrEmpty(variantId) || s.VariantId == variantId))
                                    .Select(s => s.StoreId).ToList();
            return data.Stores.Where(s => holding.Contains(s.Id))
                              .Select(s => new { Store = s, Distance = DistanceKm(latitude, longitude, s.Latitude, s.Longitude) })
                              .Where(s => s.Distance <= maxDistance)
                              .OrderBy(s => s.Distance)
                              .Take(maxNumberOfStores)
                              .Select(s => s.Store).ToList();
        }

        // Great-circle distance on a sphere of the earth's mean radius.
        static double DistanceKm(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double Radians(double degrees) => degrees * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Radians(latitude2 - latitude1) / 2), 2)
                    + Math.Cos(Radians(latitude1)) * Math.Cos(Radians(latitude2)) * Math.Pow(Math.Sin(Radians(longitude2 - longitude1) / 2), 2);
            return 2 * 6371 * Math.Asin(Math.Sqrt(a));
        }

        OrderQueue OrderQueueSave(OrderQueue orderQueue)
        {
            orderQueue.Guid = Guid.NewGuid().ToString();
            orderQueue.Id = (data.Orders.Count + 1).ToString();
            orderQueue.DateCreated = DateTime.Now;
            orderQueue.DateLastModified = orderQueue.DateCreated;
            data.Orders.Add(orderQueue);
            return orderQueue;
        }

        Contact WithOffers(Contact contact)
        {
            contact.PublishedOffers = OffersOfCard(contact.Card.Id, string.Empty);
            return contact;
        }

        List<PublishedOffer> OffersOfCard(string cardId, string itemId)
        {
            return data.Offers.Where(o => o.CardIds.Contains(cardId) && (string.IsNullOrEmpty(itemId) || o.ItemIds.Contains(itemId)))
                              .Select(o => o.Offer).ToList();
        }

        Contact FindContact(string contactId)
        {
            return data.Contacts.FirstOrDefault(c => c.Id == contactId)
                   ?? throw new LSOmniException(StatusCode.Error, "Unknown contact " + contactId);
        }

        Contact FindUser(string userName)
        {
            return data.Contacts.FirstOrDefault(c => SameUserName(c, userName))
                   ?? throw new LSOmniException(StatusCode.UserNameNotFound, "Unknown user name " + userName);
        }

        static bool SameUserName(Contact contact, string userName)
        {
            return string.Equals(contact.UserName, userName, StringComparison.OrdinalIgnoreCase);
        }
    }

    class OmniData
    {
        public List<Contact> Contacts { get; set; } = new List<Contact>();
        public List<Scheme> Schemes { get; set; } = new List<Scheme>();
        public List<OfferRecord> Offers { get; set; } = new List<OfferRecord>();
        public List<AdvertisementGroup> Advertisements { get; set; } = new List<AdvertisementGroup>();
        public List<AppSetting> AppSettings { get; set; } = new List<AppSetting>();
        public List<ImageView> Images { get; set; } = new List<ImageView>();
        public LSOmni.Contracts.Data.Loyalty.Menu.MobileMenu MobileMenu { get; set; }
        public List<Store> Stores { get; set; } = new List<Store>();
        public List<StockLine> Stock { get; set; } = new List<StockLine>();
        public List<OrderQueue> Orders { get; set; } = new List<OrderQueue>();
    }

    // An offer with the cards it is published to and the items it covers.
    class OfferRecord
    {
        public List<string> CardIds { get; set; } = new List<string>();
        public List<string> ItemIds { get; set; } = new List<string>();
        public PublishedOffer Offer { get; set; }
    }

    // The adverts stored under one id.
    class AdvertisementGroup
    {
        public string Id { get; set; }
        public List<Advertisement> Advertisements { get; set; } = new List<Advertisement>();
    }

    class AppSetting
    {
        public AppSettingsKey Key { get; set; }
        public string LanguageCode { get; set; }
        public string Text { get; set; }
    }

    // How much of an item, or of one of its variants, a store holds.
    class StockLine
    {
        public string StoreId { get; set; }
        public string ItemId { get; set; }
        public string VariantId { get; set; }
        public decimal Quantity { get; set; }
    }
}
