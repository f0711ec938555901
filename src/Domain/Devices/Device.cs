/*
 * Entity describing a device by friendly name, platform, OS version, manufacturer and model
 * strings, all settable and unchecked.
 */
using Domain.Base;

namespace Domain.Devices
{
    public class Device : Entity
    {
        public Device(string id) : base(id)
        {
        }

        public string DeviceFriendlyName { get; set; }
        public string Platform { get; set; }
        public string OsVersion { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
    }
}
