using System;
using System.IO;
using System.Xml.Serialization;

namespace ElraTec
{
    /// <summary>
    /// Application settings kept as XML in the file the settings class names (GetConfigFileName),
    /// in the program's folder. Default is loaded from that file on first use, or starts empty
    /// when the file is missing or unreadable; Save writes it back.
    /// </summary>
    public class XMLAppSettings<T> where T : XMLAppSettings<T>, ISettingsContainer, new()
    {
        private static readonly object g_lock = new object();
        private static T g_default;

        public static T Default
        {
            get
            {
                lock (g_lock)
                {
                    if (g_default == null)
                        g_default = Load();
                    return g_default;
                }
            }
        }

        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, new T().GetConfigFileName()); }
        }

        private static T Load()
        {
            string path = FilePath;
            try
            {
                if (File.Exists(path))
                    using (var reader = new StreamReader(path))
                        return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
            catch (InvalidOperationException)
            {
                // An unreadable file is replaced on the next Save.
            }
            return new T();
        }

        public void Save()
        {
            lock (g_lock)
            {
                using (var writer = new StreamWriter(FilePath))
                    new XmlSerializer(typeof(T)).Serialize(writer, this);
            }
        }
    }
}
