/*
 * Plain class pairing a service description with a type string, both set by the constructor.
 */
namespace Domain.Stores
{
    public class StoreServices
    {
        public StoreServices(string description, string storeServiceType)
        {
            Description = description;
            StoreServiceType = storeServiceType;
        }

        public string Description { get; set; }
        public string StoreServiceType { get; set; }
    }
}
