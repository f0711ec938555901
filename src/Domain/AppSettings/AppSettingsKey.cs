/*
 * Keys for app settings lookups; TermsOfService is the only member and the default.
 */
namespace Domain.AppSettings
{
    public enum AppSettingsKey
    {
        TermsOfService
    }
}
