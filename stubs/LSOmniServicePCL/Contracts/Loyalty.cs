// Stand-in for the LS Omni client library's loyalty data contracts (LSOmni.Contracts.Data.Loyalty): only the members that this project uses.
using System;
using System.Collections.Generic;
using Domain.Menus;

namespace LSOmni.Contracts.Data.Loyalty
{
    public class Address
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string StateProvinceRegion { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
    }

    public class Account
    {
        public string Id { get; set; }
        public long PointBalance { get; set; }
        public Scheme Scheme { get; set; }
    }

    public class Scheme
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public string Perks { get; set; }
        public long PointsNeeded { get; set; }
        public Scheme NextScheme { get; set; }
        public Club Club { get; set; } = new Club();
    }

    public class Club
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class Card
    {
        public Card(string id)
        {
            Id = id;
        }

        public string Id { get; set; }
        public string Status { get; set; }
    }

    public class Contact
    {
        public Contact(string id)
        {
            Id = id;
        }

        public string Id { get; set; }
        public string AlternateId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public long RV { get; set; }
        public List<Address> Addresses { get; set; } = new List<Address>();
        public Account Account { get; set; }
        public Device Device { get; set; }
        public Card Card { get; set; }
        public List<PublishedOffer> PublishedOffers { get; set; } = new List<PublishedOffer>();
    }

    public class Device
    {
        public Device(string id)
        {
            Id = id;
        }

        public string Id { get; set; }
        public string DeviceFriendlyName { get; set; }
        public string Platform { get; set; }
        public string OsVersion { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
    }

    public class PublishedOffer
    {
        public PublishedOffer(string id)
        {
            Id = id;
        }

        public string Id { get; set; }
        public string OfferId { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
        public DateTime ExpirationDate { get; set; }
        public List<ImageView> Images { get; set; } = new List<ImageView>();
        public string ValidationText { get; set; }
    }

    public class Store
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public Address Address { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Phone { get; set; }
        public List<ImageView> Images { get; set; } = new List<ImageView>();
        public List<StoreHours> StoreHours { get; set; } = new List<StoreHours>();
        public List<StoreServices> StoreServices { get; set; } = new List<StoreServices>();
    }

    public class StoreHours
    {
        public int DayOfWeek { get; set; }
        public string NameOfDay { get; set; }
        public DateTime OpenFrom { get; set; }
        public DateTime OpenTo { get; set; }
        public string Description { get; set; }
        public string StoreHourtype { get; set; }
    }

    public class StoreServices
    {
        public string Description { get; set; }
        public string StoreServiceType { get; set; }
    }

    public class OrderQueue
    {
        public OrderQueue(string guid)
        {
            Guid = guid;
        }

        public string Guid { get; set; }
        public string Id { get; set; }
        public string ContactId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastModified { get; set; }
        public string Description { get; set; }
        public string DeviceId { get; set; }
        public string OrderXml { get; set; }
        public string PhoneNumber { get; set; }
        public string StatusChange { get; set; }
        public string StoreId { get; set; }
        public string TerminalId { get; set; }
    }

    public class Currency
    {
        public string Id { get; set; }
        public string Symbol { get; set; }
        public string Prefix { get; set; }
        public string Postfix { get; set; }
        public string DecimalSeparator { get; set; }
        public string ThousandSeparator { get; set; }
        public int DecimalPlaces { get; set; }
        public decimal RoundOffSales { get; set; }
        public CurrencyRoundingMethod SaleRoundingMethod { get; set; }
    }
}
