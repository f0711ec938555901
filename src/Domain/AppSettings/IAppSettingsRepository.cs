/*
 * Contract that returns one setting string for a key and a language code.
 */
namespace Domain.AppSettings
{
    public interface IAppSettingsRepository
    {
        string AppSettingsGetByKey(AppSettingsKey appSettingsKey, string languageCode);
    }
}
