/*
 * Collects request parameters as string pairs and renders them either as a URL-encoded query
 * string or as a JSON object; both outputs read the same dictionary, so they carry the same pairs.
 */
using System;
using System.Collections.Generic;
using Wormhole.Util;

namespace Wormhole
{
    public class HttpParameter
    {
        private Dictionary<string, string> parameters = new Dictionary<string, string>();

        public void Add(string k, object v)
        {
            // A repeated key is ignored, so the first value added for a key wins.
            if (!parameters.ContainsKey(k)) parameters.Add(k, UtilString.NullFilter(v, ""));
        }

        public string GetUri()
        {
            var uri = "";
            foreach (var kv in parameters)
            {
                // Keys and values are URL-encoded and joined, so "a"=1 and "b"="x&y" give
                // "a=1&b=x%26y".
                uri += Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value) + "&";
            }

            // Drops the final '&'; with no parameters the result stays empty.
            if (uri.Length > 0) uri = uri.Substring(0, uri.Length - 1);

            return uri;
        }

        public string GetJson()
        {
            dynamic d = UtilJson.DynaNew();
            foreach (var kv in parameters)
            {
                d[kv.Key] = kv.Value;
            }

            return UtilJson.DynaStringfy(d);
        }
    }
}
