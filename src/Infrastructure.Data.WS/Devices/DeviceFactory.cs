/*
 * Copies device details both ways between the service's loyalty contract and the domain device.
 */
using Domain.Devices;
using LSOmni.Contracts.Data;
using LSOmni.Contracts.Data.Loyalty;

namespace Infrastructure.Data.WS.Devices
{
    class DeviceFactory
    {
        /// <summary>
        /// The Id goes through the constructor and five descriptive fields are copied. A null
        /// device throws, which matters because ContactFactory passes contact.Device straight in.
        /// </summary>
        public Domain.Devices.Device BuildEntity(LSOmni.Contracts.Data.Loyalty.Device device)
        {
            return new Domain.Devices.Device(device.Id)
            {
                DeviceFriendlyName = device.DeviceFriendlyName,
                Platform = device.Platform,
                OsVersion = device.OsVersion,
                Manufacturer = device.Manufacturer,
                Model = device.Model
            };
        }

        /// <summary>
        /// This is the reverse of the method above and copies the same five fields plus the Id.
        /// </summary>
        public LSOmni.Contracts.Data.Loyalty.Device BuildEntity(Domain.Devices.Device device)
        {
            return new LSOmni.Contracts.Data.Loyalty.Device(device.Id)
            {
                DeviceFriendlyName = device.DeviceFriendlyName,
                Platform = device.Platform,
                OsVersion = device.OsVersion,
                Manufacturer = device.Manufacturer,
                Model = device.Model
            };
        }
    }
}
