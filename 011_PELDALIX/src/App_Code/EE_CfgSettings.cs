/*
 * Reads a key=value config file into two lookups, one for [SESSION] lines and one for all other
 * lines, and answers a key from the session lookup first, then from the default one.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PELDALIX.App_Code
{
    /// <summary>
    /// EE_config.cfg ([DEFAULT]、[SESSION] 區段, key=value) 的讀取
    /// </summary>
    public class EE_CfgSettings
    {
        private readonly Dictionary<string, string> Session = new Dictionary<string, string>();
        private readonly Dictionary<string, string> Default = new Dictionary<string, string>();

        public EE_CfgSettings(string FilePath)
        {
            if (!File.Exists(FilePath))
                return;
            // Lines before any header go to the defaults, and any header other than [SESSION],
            // compared case-insensitively, switches back to them.
            Dictionary<string, string> section = Default;
            foreach (string line in File.ReadAllLines(FilePath, Encoding.Default))
            {
                string text = line.Trim();
                if (text.StartsWith("["))
                    section = text.ToUpper() == "[SESSION]" ? Session : Default;
                else if (text.Length > 0 && !text.StartsWith("#") && text.Contains("="))
                {
                    string key = text.Substring(0, text.IndexOf('=')).Trim();
                    // The first value of a key in a section wins, and later duplicates are
                    // ignored, including those under a repeated [SESSION] header.
                    if (!section.ContainsKey(key))
                        section[key] = text.Substring(text.IndexOf('=') + 1).Trim();
                }
            }
        }

        /// <summary>[SESSION] 的值, 沒有時取 [DEFAULT]; 都沒有時為空字串</summary>
        public string GetCfgSESSIONValue(string Key)
        {
            string value;
            return Session.TryGetValue(Key, out value) || Default.TryGetValue(Key, out value) ? value : string.Empty;
        }
    }
}
