// Stand-in for the LS Omni client library (LSOmniServicePCL): the Loyalty client. Each method POSTs its arguments
// as one JSON object to ConfigStatic.Url + "/" + its name and reads the answer as its return type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Domain.AppSettings;
using LSOmni.Contracts.Data;
using LSOmni.Contracts.Data.Loyalty;
using LSOmni.Contracts.Data.Loyalty.Menu;

namespace LSOmniServicePCL
{
    public class Loyalty
    {
        // The JSON convention of the service: camelCase names, read in any case, enums by name.
        public static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web)
        {
            Converters = { new JsonStringEnumConverter() }
        };

        public string Ping()
        {
            return Post<string>(new { });
        }

        public Contact ContactCreate(Contact contact)
        {
            return Post<Contact>(new { contact });
        }

        public Contact ContactUpdate(Contact contact)
        {
            return Post<Contact>(new { contact });
        }

        public Contact Login(string userName, string password, string deviceId)
        {
            return Post<Contact>(new { userName, password, deviceId });
        }

        public Contact ContactGetById(string contactId)
        {
            return Post<Contact>(new { contactId });
        }

        public long ContactGetPointBalance(string contactId)
        {
            return Post<long>(new { contactId });
        }

        public bool ChangePassword(string userName, string newPassword, string oldPassword)
        {
            return Post<bool>(new { userName, newPassword, oldPassword });
        }

        public bool ForgotPasswordForDevice(string userName)
        {
            return Post<bool>(new { userName });
        }

        public bool ResetPassword(string userName, string resetCode, string newPassword)
        {
            return Post<bool>(new { userName, resetCode, newPassword });
        }

        public List<Advertisement> AdvertisementsGetById(string id, string contactId)
        {
            return Post<List<Advertisement>>(new { id, contactId });
        }

        public string AppSettingsGetByKey(AppSettingsKey key, string languageCode)
        {
            return Post<string>(new { key, languageCode });
        }

        public ImageView ImageGetById(string id, ImageSize imageSize)
        {
            return Post<ImageView>(new { id, imageSize });
        }

        public MobileMenu MenusGetAll(string tableNo, string login)
        {
            return Post<MobileMenu>(new { tableNo, login });
        }

        public OrderQueue OrderQueueSave(OrderQueue orderQueue)
        {
            return Post<OrderQueue>(new { orderQueue });
        }

        public List<Store> StoresGetAll()
        {
            return Post<List<Store>>(new { });
        }

        public Store StoreGetById(string storeId)
        {
            return Post<Store>(new { storeId });
        }

        public List<Store> StoresGetbyItemInStock(string itemId, string variantId, double latitude, double longitude,
                                                  double maxDistance, int maxNumberOfStores)
        {
            return Post<List<Store>>(new { itemId, variantId, latitude, longitude, maxDistance, maxNumberOfStores });
        }

        public List<PublishedOffer> PublishedOffersGetByCardId(string cardId, string itemId)
        {
            return Post<List<PublishedOffer>>(new { cardId, itemId });
        }

        T Post<T>(object arguments, [CallerMemberName] string method = "")
        {
            var request = new HttpRequestMessage(HttpMethod.Post, ConfigStatic.Url + "/" + method)
            {
                Content = new StringContent(JsonSerializer.Serialize(arguments, JsonOptions), Encoding.UTF8, "application/json")
            };
            request.Headers.Add("LanguageCode", ConfigStatic.LanguageCode);
            request.Headers.Add("DeviceId", ConfigStatic.UniqueDeviceId);

            HttpResponseMessage response;
            string body;
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(ConfigStatic.Timeout) })
                {
                    response = client.Send(request);
                    body = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                }
            }
            catch (HttpRequestException ex)
            {
                throw new LSOmniException(StatusCode.NetworkError, ex.Message);
            }
            catch (TaskCanceledException ex)
            {
                throw new LSOmniException(StatusCode.NetworkError, ex.Message);
            }

            if (!response.IsSuccessStatusCode)
            {
                var error = JsonSerializer.Deserialize<ErrorAnswer>(body, JsonOptions);
                throw new LSOmniException(error.StatusCode, error.Message);
            }
            return JsonSerializer.Deserialize<T>(body, JsonOptions);
        }

        class ErrorAnswer
        {
            public StatusCode StatusCode { get; set; }
            public string Message { get; set; }
        }
    }
}
