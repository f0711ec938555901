/*
 * Holds a postal address as six free-text strings; the constructor copies each argument into the
 * matching property, and all stay settable afterwards, with no checks or normalising.
 */
namespace Domain.Addresses
{
    public class Address
    {
        /// <summary>
        /// Arguments share one type and follow property order, so swapping two of them, such as
        /// city and address2, still compiles.
        /// </summary>
        public Address(string address1, string address2, string city, string stateProvinceRegion, string postalCode, string country)
        {
            Address1 = address1;
            Address2 = address2;
            City = city;
            StateProvinceRegion = stateProvinceRegion;
            PostalCode = postalCode;
            Country = country;
        }

        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string StateProvinceRegion { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }
}
