using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace chatroom.iflyos
{
    public class HttpUtils
    {
        /// <summary>
        /// The body of a GET request, decoded with the given encoding. A failed request throws.
        /// </summary>
        public static string Get(string url, Encoding encoding)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The text as a JObject, or null where it is not a JSON object.
        /// </summary>
        public static JObject str_to_json(string text)
        {
            try
            {
                return JObject.Parse(text);
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
