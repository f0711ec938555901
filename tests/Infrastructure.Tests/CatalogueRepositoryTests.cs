/*
 * Checks the catalogue repositories and the order repository against the stub Omni server. Each
 * test calls one repository and compares the domain objects it returns with the sample data file
 * that the server loads. The expected values follow from that data and from how OmniService
 * answers: adverts and stores come back in stored order, an unknown id is answered with null, and
 * stock and offers are filtered as that service filters them. Only the order test adds to the
 * server's in-memory data.
 */
using System;
using System.Linq;
using Domain.Advertisements;
using Domain.AppSettings;
using Domain.Images;
using Domain.Offers;
using Domain.Orders;
using Domain.Stores;
using Infrastructure.Data.WS.Advertisements;
using Infrastructure.Data.WS.AppSettings;
using Infrastructure.Data.WS.Images;
using Infrastructure.Data.WS.Offers;
using Infrastructure.Data.WS.Orders;
using Infrastructure.Data.WS.Stores;
using Infrastructure.Data.WS.Utils;
using Xunit;

namespace Infrastructure.Tests
{
    /// <summary>
    /// xUnit runs the classes of one named collection one after another and gives each the same
    /// fixture instance. It also builds a new instance of this class for every test, so the
    /// constructor below runs before each test.
    /// </summary>
    [Collection("Omni server")]
    public class CatalogueRepositoryTests
    {
        public CatalogueRepositoryTests(OmniServerFixture server)
        {
            Utils.InitWebService("test-device", server.Url);
        }

        [Fact]
        public void AdvertisementsWithTheirImages()
        {
            IAdvertisementRepository repository = new AdvertisementRepository();

            // The stub joins the adverts of every stored group with the id HOME, in stored order,
            // and does not use the contact id, so the two descriptions are expected in data-file
            // order.
            var advertisements = repository.AdvertisementsGetById("HOME", "MO000001");

            Assert.Equal(new[] { "Win a year of free coffee", "Name our new blend" }, advertisements.Select(a => a.Description));
            Assert.Equal(AdvertisementType.Contest, advertisements[0].AdType);
            Assert.Equal("ads/coffee-year.png", advertisements[0].ImageView.Location);
        }

        [Fact]
        public void AppSettingOfKeyAndLanguage()
        {
            IAppSettingsRepository repository = new AppSettingsRepository();

            // The stub matches both key and language code with exact string equality, so "en" and
            // "de" pick separate texts, and a code such as "EN" would find none.
            Assert.StartsWith("Members earn points", repository.AppSettingsGetByKey(AppSettingsKey.TermsOfService, "en"));
            Assert.StartsWith("Mitglieder sammeln", repository.AppSettingsGetByKey(AppSettingsKey.TermsOfService, "de"));
        }

        [Fact]
        public void ImageAtTheSizeAskedFor()
        {
            IImageRepository repository = new ImageRepository();

            // The stub scales by the smaller of 4/width and 4/height, so both sides fit the 4 by 4
            // box. The expected 4 by 2 holds only if the stored image is about twice as wide as
            // high: a 200 by 100 image gets scale 0.02, which gives 4 by 2.
            var image = repository.ImageGetById("IMG-P100", new ImageSize(4, 4));
            var unknown = repository.ImageGetById("IMG-NONE", new ImageSize(4, 4));

            Assert.Equal(4, image.ImgSize.Width);
            Assert.Equal(2, image.ImgSize.Height);
            Assert.NotEmpty(Convert.FromBase64String(image.Image));
            // The stub answers null for an id it does not hold. The test expects the repository to
            // return an image with an empty id and no data instead of null.
            Assert.Empty(unknown.Id);
            Assert.Null(unknown.Image);
        }

        [Fact]
        public void OrderIsStoredWithIdAndNumber()
        {
            IOrderRepository repository = new OrderRepository();

            var order = repository.OrderSave(new OrderQueue { ContactId = "MO000001", StoreId = "S1", OrderXml = "<Order Item=\"D100\" />" });

            // The stub sets a new GUID in the order's Guid field and a running count in its Id
            // field. The test expects the domain order's Id to parse as a GUID and its Number to
            // be filled.
            Assert.True(Guid.TryParse(order.Id, out _));
            Assert.NotEmpty(order.Number);
            Assert.NotEqual(default(DateTime), order.DateCreated);
            Assert.Equal("<Order Item=\"D100\" />", order.OrderXml);
        }

        [Fact]
        public void StoresWithAddressHoursServicesAndImages()
        {
            IStoreRepository repository = new StoreRepository();

            var stores = repository.GetStores();
            var downtown = repository.StoreGetById("S1", ImageType.ExtraLarge);

            Assert.Equal(new[] { "S1", "S2", "S3" }, stores.Select(s => s.Id));
            Assert.Equal("62701", downtown.Address.PostalCode);
            Assert.Equal(new[] { "Monday", "Saturday" }, downtown.StoreHours.Select(h => h.NameOfDay));
            Assert.Equal("WiFi", downtown.StoreServices[0].StoreServiceType);
            Assert.Equal("#8B5A2B", downtown.Images[0].AvgColor);
            // The stub answers null for an unknown store id, and the repository is expected to
            // pass that null on.
            Assert.Null(repository.StoreGetById("S9", ImageType.ExtraLarge));
        }

        [Fact]
        public void ItemInStockNearbyNearestFirst()
        {
            IStoreRepository repository = new StoreRepository();

            // The stub keeps stores holding more than zero of P100 (any variant, since the variant
            // is empty) that lie within 50 km, nearest first, and then takes the first
            // maxNumberOfStores. S2 is nearer than S1, so a limit of 1 leaves only S2. S3 drops
            // out either through stock or through distance.
            Assert.Equal(new[] { "S2", "S1" }, repository.GetItemsInStock("P100", "", 39.77, -89.69, 50, 5).Select(s => s.Id));
            Assert.Equal(new[] { "S2" }, repository.GetItemsInStock("P100", "", 39.77, -89.69, 50, 1).Select(s => s.Id));
        }

        [Fact]
        public void PublishedOffersOfCardAndOfItem()
        {
            IOfferRepository repository = new OfferRepository();

            Assert.Equal(new[] { "PO1", "PO2" }, repository.GetPublishedOffersByCardId("10000001").Select(o => o.Id));
            // With no item, the stub returns every offer published to the card. With P200, it
            // keeps only the offers that list P200, and PO1 does not list it.
            Assert.Equal(new[] { "PO2" }, repository.GetPublishedOffersByItemId("P200", "10000001").Select(o => o.Id));
        }
    }
}
