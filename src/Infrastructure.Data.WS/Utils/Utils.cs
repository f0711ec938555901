/*
 * Holds the default service endpoint and sets the static ConfigStatic endpoint, timeout, language
 * and device id. It also defines WSError, the result type ErrorHandler returns.
 */
using Domain.Base;
using LSOmniServicePCL;
using System;

namespace Infrastructure.Data.WS.Utils
{
    public class Utils
    {
        public const string DefaultUrl = "http://omni-service.example/OmniService/json.svc";

        /// <summary>
        /// A null or empty url falls back to DefaultUrl. Because ConfigStatic is static, these
        /// values apply process-wide until the next call.
        /// </summary>
        public static void InitWebService(string deviceId, string url = "")
        {
            if (string.IsNullOrEmpty(url))
            {
                ConfigStatic.Url = DefaultUrl;
            } else
            {
                ConfigStatic.Url = url;
            }
            ConfigStatic.Timeout = 10;
            ConfigStatic.LanguageCode = "en";
            ConfigStatic.UniqueDeviceId = deviceId;
        }

        

    }

    public class WSError
    {
        public WSError(bool error, Exception exception)
        {
            Error = error;
            Exception = exception;
        }

        public bool Error { get; internal set; }
        public Exception Exception { get; internal set; }
    }
}
