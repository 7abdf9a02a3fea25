// Stand-in for QuickFIX/n's SessionSettings and Dictionary: reads a QuickFIX settings file ([DEFAULT] and [SESSION] sections of key=value lines).
using System;
using System.Collections.Generic;
using System.IO;

namespace QuickFix
{
    public class ConfigError : QuickFIXException
    {
        public ConfigError(string in_message) : base("Configuration failed: " + in_message) { }
    }

    /// <summary>One section's settings; keys are case-insensitive.</summary>
    public class Dictionary
    {
        private readonly Dictionary<string, string> m_values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public bool Has(string in_key) { return m_values.ContainsKey(in_key); }
        public void SetString(string in_key, string in_value) { m_values[in_key] = in_value; }

        /// <summary>Throws ConfigError when the key is missing.</summary>
        public string GetString(string in_key)
        {
            string value;
            if (!m_values.TryGetValue(in_key, out value))
                throw new ConfigError("No value for key: " + in_key);
            return value;
        }

        /// <summary>
        /// A non-numeric value throws FormatException here, where QuickFIX/n throws ConfigError.
        /// </summary>
        public int GetInt(string in_key) { return int.Parse(GetString(in_key)); }
        /// <summary>
        /// Any value but Y gives false here; QuickFIX/n throws ConfigError for a value other than Y
        /// or N.
        /// </summary>
        public bool GetBool(string in_key) { return GetString(in_key).Trim().ToUpperInvariant() == "Y"; }

        public void Merge(Dictionary in_defaults)
        {
            foreach (var pair in in_defaults.m_values)
                if (!Has(pair.Key))
                    m_values[pair.Key] = pair.Value;
        }
    }

    public class SessionSettings
    {
        private readonly Dictionary m_defaults = new Dictionary();
        private readonly Dictionary<SessionID, Dictionary> m_sessions = new Dictionary<SessionID, Dictionary>();

        /// <summary>Lines starting with '#' or ';' are comments; each [SESSION] takes the [DEFAULT] values it does not set.</summary>
        public SessionSettings(TextReader in_reader)
        {
            var sections = new List<Dictionary>();
            Dictionary current = null;
            using (in_reader)
                for (string line = in_reader.ReadLine(); line != null; line = in_reader.ReadLine())
                {
                    line = line.Trim();
                    if (line.Length == 0 || line[0] == '#' || line[0] == ';')
                        continue;
                    if (line.StartsWith("["))
                    {
                        current = line.ToUpperInvariant() == "[DEFAULT]" ? m_defaults : new Dictionary();
                        if (current != m_defaults)
                            sections.Add(current);
                        continue;
                    }
                    int eq = line.IndexOf('=');
                    if (eq > 0 && current != null)
                        current.SetString(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
                }
            foreach (Dictionary section in sections)
            {
                section.Merge(m_defaults);
                // A second section for the same session replaces the first here; QuickFIX/n throws
                // ConfigError for a duplicate session.
                m_sessions[new SessionID(section.GetString("BeginString"), section.GetString("SenderCompID"), section.GetString("TargetCompID"))] = section;
            }
        }

        /// <summary>Throws ConfigError for an unknown session.</summary>
        public Dictionary Get(SessionID in_sessionID)
        {
            Dictionary result;
            if (!m_sessions.TryGetValue(in_sessionID, out result))
                throw new ConfigError("Session not found: " + in_sessionID);
            return result;
        }

        public HashSet<SessionID> GetSessions() { return new HashSet<SessionID>(m_sessions.Keys); }
    }
}
