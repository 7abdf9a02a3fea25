/*
 * Models a RequireJS configuration object as plain classes whose field names match the RequireJS
 * options baseUrl, shim, paths and map. Hash hides the dictionary indexer so that reading a
 * missing key gives the default value rather than throwing.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace OZWebClient.RequireJSConfig.Javascript
{
    public class Shim
    {
        public string exports;
        public List<string> deps = new List<string>();
    }

    public class Hash<KeyType, ValueType>: Dictionary<KeyType, ValueType>
    {
        /// <summary>
        /// Example: new StringHash()["x"] returns null; setting adds or overwrites. The hiding
        /// applies only through a Hash-typed reference, since a Dictionary-typed one still throws.
        /// </summary>
        public new ValueType this [KeyType in_key]
        {
            get
            {
                ValueType value = default(ValueType);
                TryGetValue(in_key, out value);
                return value;
            }
            set
            {
                base[in_key] = value;
             }
        }
    }

    public class StringHash: Hash<string, string> {}

    public class Config
    {
        public string baseUrl;
        public Hash<string, Shim> shim = new Hash<string, Shim>();
        public Hash<string, string> paths = new Hash<string, string>();
        public Hash<string, StringHash> map = new Hash<string, StringHash>(); 
    }
}
