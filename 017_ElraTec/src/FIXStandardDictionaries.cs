/*
 * Turns a FIX BeginString into a FIXDictionary built from the XML data dictionary embedded as a
 * resource. Each dictionary is built on its first request and reused afterwards. FIXT.1.1 maps to
 * the FIX 5.0 SP2 resource. The one parsed DataDictionary serves as both the session and the
 * application dictionary.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using QuickFix.DataDictionary;

namespace ElraTec
{
    static class FIXStandardDictionaries
    {
        public static FIXDictionary GetFIXDictionary(string in_beginString)
        {
            FIXDictionary fixDictionary;

            if (g_beginStringToFIXDictionary.TryGetValue(in_beginString, out fixDictionary))
            {
                return fixDictionary;
            }

            // Reached only on a cache miss. A BeginString outside the six known keys makes this
            // indexer throw KeyNotFoundException, and nothing is cached for it.
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(g_beginStringToDictionaryXML[in_beginString]);

            using (MemoryStream memStream = new MemoryStream(buffer))
            {
                DataDictionary dictionary = new DataDictionary(memStream);
                fixDictionary = new FIXDictionary(dictionary);
                g_beginStringToFIXDictionary[in_beginString] = fixDictionary;

                return fixDictionary;
            }
        }

        private static Dictionary<string, FIXDictionary> g_beginStringToFIXDictionary = new Dictionary<string, FIXDictionary>();

        private static readonly Dictionary<string, string> g_beginStringToDictionaryXML = new Dictionary<string, string>()
        {
            { "FIX.4.0", Properties.Resources.FIX40 },
            { "FIX.4.1", Properties.Resources.FIX41 },
            { "FIX.4.2", Properties.Resources.FIX42 },
            { "FIX.4.3", Properties.Resources.FIX43 },
            { "FIX.4.4", Properties.Resources.FIX44 },
            { "FIXT.1.1", Properties.Resources.FIX50SP2 }
        };
    }
}
