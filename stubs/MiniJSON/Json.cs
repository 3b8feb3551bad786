// Replacement for MiniJSON, written for this project (not MiniJSON's code): the JSON reading and
// writing the client's scripts call, handed on to Newtonsoft.Json.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MiniJSON
{
    /// <summary>
    /// JSON text to and from plain values: an object reads as Dictionary&lt;string, object&gt;, an
    /// array as List&lt;object&gt;, a whole number as long, another number as double, and
    /// strings, booleans and null as themselves.
    /// </summary>
    public static class Json
    {
        /// <summary>The value of the JSON text; null when the text is not JSON.</summary>
        public static object Deserialize(string json)
        {
            if (json == null)
            {
                return null;
            }
            try
            {
                using (JsonTextReader reader = new JsonTextReader(new System.IO.StringReader(json)))
                {
                    reader.DateParseHandling = DateParseHandling.None;
                    return ToPlain(JToken.ReadFrom(reader));
                }
            }
            catch (JsonReaderException)
            {
                return null;
            }
        }

        /// <summary>The JSON text of a value made of dictionaries, lists, strings, numbers, booleans and null.</summary>
        public static string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        private static object ToPlain(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    var dictionary = new Dictionary<string, object>();
                    foreach (JProperty property in ((JObject)token).Properties())
                    {
                        dictionary[property.Name] = ToPlain(property.Value);
                    }
                    return dictionary;
                case JTokenType.Array:
                    var list = new List<object>();
                    foreach (JToken item in (JArray)token)
                    {
                        list.Add(ToPlain(item));
                    }
                    return list;
                case JTokenType.Integer:
                    return System.Convert.ToInt64(((JValue)token).Value);
                case JTokenType.Float:
                    return System.Convert.ToDouble(((JValue)token).Value);
                default:
                    return ((JValue)token).Value;
            }
        }
    }
}
