/*
 * Sends commands to the service as JSON. RestCommObject holds a command string and three payload
 * strings. MakePostRequest encrypts them in place and posts the object to ServiceUrl. A successful
 * reply is decrypted and returned; anything else gives null.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace TostOtomatv1.servis
{
    public class RestCommObject
    {
        public string CommandObj { get; set; }
        public string Object1 { get; set; }
        public string Object2 { get; set; }
        public string Object3 { get; set; }

        /// <summary>
        /// Nulls become empty strings first, so every slot passes through Crypto. Each field uses
        /// its own name as the second argument, as in Encrypt. The same instance is returned.
        /// </summary>
        public RestCommObject Decrypt()
        {
            if (CommandObj == null)
                CommandObj = "";
            if (Object1 == null)
                Object1 = "";
            if (Object2 == null)
                Object2 = "";
            if (Object3 == null)
                Object3 = "";

            CommandObj = Crypto.Decrypt(CommandObj, "CommandObj");
            Object1 = Crypto.Decrypt(Object1, "Object1");
            Object2 = Crypto.Decrypt(Object2, "Object2");
            Object3 = Crypto.Decrypt(Object3, "Object3");
            return this;
        }

        public RestCommObject Encrypt()
        {
            if (CommandObj == null)
                CommandObj = "";
            if (Object1 == null)
                Object1 = "";
            if (Object2 == null)
                Object2 = "";
            if (Object3 == null)
                Object3 = "";

            CommandObj = Crypto.Encrypt(CommandObj, "CommandObj");
            Object1 = Crypto.Encrypt(Object1, "Object1");
            Object2 = Crypto.Encrypt(Object2, "Object2");
            Object3 = Crypto.Encrypt(Object3, "Object3");
            return this;
        }
    }

    public class RestService
    {
        HttpClient _client;
        public static string ServiceUrl => Properties.Settings.Default.ServiceUrl;
         
        public RestService()
        {
            _client = new HttpClient();
            // Four seconds applies unless SetTimeout replaces the client.
            _client.Timeout = System.TimeSpan.FromSeconds(4);
        }

        /// <summary>
        /// HttpClient refuses a Timeout change after its first request, so a new client takes the
        /// timeout.
        /// </summary>
        public void SetTimeout(int seconds)
        {
            _client = new HttpClient { Timeout = System.TimeSpan.FromSeconds(seconds) };
        }

        public async Task<RestCommObject> MakePostRequest(RestCommObject item)
        {
            // The Uri is built outside the try, so a malformed ServiceUrl throws to the caller
            // instead of giving null.
            Uri requestUri = new Uri(ServiceUrl, UriKind.Absolute);

            try
            {
                // Encrypts the caller's object in place, so afterwards its fields hold encrypted
                // text; posting the same object again would encrypt it twice.
                item.Encrypt();
                var content = new StringContent(JsonConvert.SerializeObject(item), Encoding.UTF8, "application/json");
                HttpResponseMessage response = await _client.PostAsync(requestUri, content);
                // A non-success status or a body that deserializes to null falls through to the
                // final return null.
                var items = response.IsSuccessStatusCode ? JsonConvert.DeserializeObject<RestCommObject>(await response.Content.ReadAsStringAsync()) : null;
                 
                if (items != null)
                {
                    items.Decrypt();
                    return items;
                }
            }
            catch (Exception)
            {
                // Timeouts, network errors and failures while decrypting all come out as null.
                return null;
            }
            return null; 
        }
    }
}
