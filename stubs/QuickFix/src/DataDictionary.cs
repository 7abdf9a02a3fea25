// Stand-in for QuickFIX/n's DataDictionary: reads a QuickFIX dictionary XML (fields with enums, header, trailer, messages with groups and components).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace QuickFix.DataDictionary
{
    public class DDField
    {
        public DDField(int in_tag, string in_name, string in_fixFldType)
        {
            Tag = in_tag;
            Name = in_name;
            FixFldType = in_fixFldType;
            EnumDict = new Dictionary<string, string>();
        }

        public int Tag { get; private set; }
        public string Name { get; private set; }
        public string FixFldType { get; private set; }
        /// <summary>Enum value to its description, e.g. "1" to "BUY" for Side.</summary>
        public Dictionary<string, string> EnumDict { get; private set; }
        public bool HasEnums() { return EnumDict.Count > 0; }
    }

    public class DDMap
    {
        public readonly HashSet<int> Fields = new HashSet<int>();
        public readonly Dictionary<int, DDGrp> Groups = new Dictionary<int, DDGrp>();
        public bool IsField(int in_tag) { return Fields.Contains(in_tag); }
        public bool IsGroup(int in_tag) { return Groups.ContainsKey(in_tag); }
    }

    public class DDGrp : DDMap
    {
        public int NumFld;
        public int Delim;
    }

    /// <summary>
    /// This stub only reads the definitions. It ignores the required attribute, which QuickFIX/n
    /// records as required fields per map, and it has no message validation like QuickFIX/n's
    /// Validate.
    /// </summary>
    public class DataDictionary
    {
        public DataDictionary(string in_path)
        {
            using (Stream stream = File.OpenRead(in_path))
                Load(stream);
        }

        public DataDictionary(Stream in_stream)
        {
            Load(in_stream);
        }

        public readonly Dictionary<int, DDField> FieldsByTag = new Dictionary<int, DDField>();
        public readonly Dictionary<string, DDField> FieldsByName = new Dictionary<string, DDField>();
        public readonly DDMap Header = new DDMap();
        public readonly DDMap Trailer = new DDMap();
        /// <summary>Message definitions by MsgType.</summary>
        public readonly Dictionary<string, DDMap> Messages = new Dictionary<string, DDMap>();
        /// <summary>"FIX.4.4" style, from the root's type, major and minor attributes.</summary>
        public string Version { get; private set; }

        private Dictionary<string, XElement> m_components;

        private void Load(Stream in_stream)
        {
            XElement root;
            try
            {
                root = XDocument.Load(in_stream).Root;
            }
            catch (System.Xml.XmlException e)
            {
                throw new QuickFIXException("Invalid dictionary XML: " + e.Message);
            }

            Version = ((string)root.Attribute("type") ?? "FIX") + "." + (string)root.Attribute("major") + "." + (string)root.Attribute("minor");

            foreach (XElement field in Children(root, "fields", "field"))
            {
                var ddField = new DDField(int.Parse((string)field.Attribute("number")), (string)field.Attribute("name"), (string)field.Attribute("type"));
                foreach (XElement value in field.Elements("value"))
                    ddField.EnumDict[(string)value.Attribute("enum")] = (string)value.Attribute("description");
                FieldsByTag[ddField.Tag] = ddField;
                FieldsByName[ddField.Name] = ddField;
            }

            m_components = Children(root, "components", "component").ToDictionary(c => (string)c.Attribute("name"));

            ParseMap(root.Element("header"), Header);
            ParseMap(root.Element("trailer"), Trailer);
            foreach (XElement message in Children(root, "messages", "message"))
            {
                var map = new DDMap();
                ParseMap(message, map);
                Messages[(string)message.Attribute("msgtype")] = map;
            }
        }

        private static IEnumerable<XElement> Children(XElement in_root, string in_section, string in_name)
        {
            XElement section = in_root.Element(in_section);
            return section == null ? Enumerable.Empty<XElement>() : section.Elements(in_name);
        }

        /// <summary>Adds the fields and groups of in_element to io_map; components are expanded in place.</summary>
        private void ParseMap(XElement in_element, DDMap io_map)
        {
            if (in_element == null)
                return;

            foreach (XElement child in in_element.Elements())
            {
                string name = (string)child.Attribute("name");
                if (child.Name == "component")
                {
                    XElement component;
                    if (m_components.TryGetValue(name, out component))
                        ParseMap(component, io_map);
                }
                else if (child.Name == "field" || child.Name == "group")
                {
                    DDField field;
                    if (!FieldsByName.TryGetValue(name, out field))
                        throw new QuickFIXException("Field '" + name + "' is not defined in <fields>");

                    io_map.Fields.Add(field.Tag);
                    if (child.Name == "group")
                    {
                        var group = new DDGrp { NumFld = field.Tag, Delim = FirstFieldTag(child) };
                        ParseMap(child, group);
                        io_map.Groups[field.Tag] = group;
                    }
                }
            }
        }

        private int FirstFieldTag(XElement in_element)
        {
            XElement first = in_element.Elements().FirstOrDefault();
            if (first == null)
                return 0;
            string name = (string)first.Attribute("name");
            if (first.Name == "component")
                return m_components.ContainsKey(name) ? FirstFieldTag(m_components[name]) : 0;
            return FieldsByName.ContainsKey(name) ? FieldsByName[name].Tag : 0;
        }
    }
}
