using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Wormhole.Util
{
    public class UtilJson
    {
        /// <summary>
        /// An empty JSON object, to be filled through its dynamic indexer.
        /// </summary>
        public static dynamic DynaNew()
        {
            return new JObject();
        }

        public static string DynaStringfy(dynamic d)
        {
            return JsonConvert.SerializeObject(d);
        }
    }
}
