// Stand-in for the LS Omni client library (LSOmniServicePCL): the settings that every Loyalty call uses.
namespace LSOmniServicePCL
{
    public static class ConfigStatic
    {
        public static string Url { get; set; }
        public static int Timeout { get; set; }
        public static string LanguageCode { get; set; }
        public static string UniqueDeviceId { get; set; }
    }
}
