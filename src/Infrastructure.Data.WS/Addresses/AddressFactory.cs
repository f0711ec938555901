/*
 * Converts addresses both ways between the web service's loyalty contract type and the domain
 * type, field by field. Neither method checks for null, so a null address throws.
 */
using Domain.Addresses;
using LSOmni.Contracts.Data;
using LSOmni.Contracts.Data.Loyalty;
using LSOmniServicePCL;

namespace Infrastructure.Data.WS.Addresses
{
    class AddressFactory
    {
        /// <summary>
        /// The domain constructor takes its values by position, so the argument order here must
        /// match its parameter order.
        /// </summary>
        public Domain.Addresses.Address BuildEntity(LSOmni.Contracts.Data.Loyalty.Address address)
        {
            return new Domain.Addresses.Address(address.Address1, address.Address2, address.City, address.StateProvinceRegion, address.PostCode, address.Country);
        }

        /// <summary>
        /// The domain PostalCode property feeds the contract's PostCode property; every other field
        /// keeps its name.
        /// </summary>
        public LSOmni.Contracts.Data.Loyalty.Address BuildEntity(Domain.Addresses.Address address)
        {
            return new LSOmni.Contracts.Data.Loyalty.Address()
            {
                Address1 = address.Address1,
                Address2 = address.Address2,
                City = address.City,
                Country = address.Country,
                PostCode = address.PostalCode,
                StateProvinceRegion = address.StateProvinceRegion
            };
        }
    }
}
