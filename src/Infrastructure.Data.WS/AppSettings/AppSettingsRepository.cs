/*
 * Reads one application setting from the loyalty web service for a given key and language.
 */
using System;

using Domain.AppSettings;

using LSOmniServicePCL;

namespace Infrastructure.Data.WS.AppSettings
{
    public class AppSettingsRepository : Infrastructure.Data.WS.Base.BaseRepository, Domain.AppSettings.IAppSettingsRepository
    {
        #region Public Methods

        public string AppSettingsGetByKey(AppSettingsKey appSettingsKey, string languageCode)
        {
            try
            {
                Loyalty ws = new Loyalty();
                return ws.AppSettingsGetByKey(appSettingsKey, languageCode);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            // HandleException always throws, so an empty string is returned only if it did not.
            return string.Empty;
        }
        #endregion
    }
}
