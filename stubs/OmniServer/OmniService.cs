// Stand-in for the LS Omni server: the service methods that the Loyalty client calls, working on the data in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using LSOmni.Contracts.Data.Loyalty;
using LSOmniServicePCL;
using Microsoft.AspNetCore.Http;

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
                    return Results.Json(Call(method, arguments), Loyalty.JsonOptions);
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
            Contact ContactArgument() => arguments.GetProperty("contact").Deserialize<Contact>(Loyalty.JsonOptions);

            return method switch
            {
                "Ping" => "PONG",
                "Login" => Login(Text("userName"), Text("password")),
                "ContactCreate" => ContactCreate(ContactArgument()),
                "ContactUpdate" => ContactUpdate(ContactArgument()),
                "ContactGetById" => WithOffers(FindContact(Text("contactId"))),
                "ContactGetPointBalance" => FindContact(Text("contactId")).Account.PointBalance,
                "ChangePassword" => ChangePassword(Text("userName"), Text("newPassword"), Text("oldPassword")),
                "ForgotPasswordForDevice" => ForgotPassword(Text("userName")),
                "ResetPassword" => ResetPassword(Text("userName"), Text("resetCode"), Text("newPassword")),
                _ => throw new LSOmniException(StatusCode.Error, "Unknown method " + method)
            };
        }

        Contact Login(string userName, string password)
        {
            var contact = FindUser(userName);
            if (contact.Password != password)
            {
                throw new LSOmniException(StatusCode.EmailAndPasswordInvalid, "Wrong user name or password");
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
    }

    // An offer with the cards it is published to and the items it covers.
    class OfferRecord
    {
        public List<string> CardIds { get; set; } = new List<string>();
        public List<string> ItemIds { get; set; } = new List<string>();
        public PublishedOffer Offer { get; set; }
    }
}
