/*
 * Shows a QuickFIX message as read-only property grid rows. Each field becomes a
 * ValuePropertyDescriptor in its section's category, labelled with the dictionary name and tag and
 * showing the value with any enum description. A field that counts a repeating group gets a
 * GroupInstances value, whose numbered rows are nested FIXPropertyGridItem objects, each wrapping
 * one group. GetFormattedFieldMapString builds the same tree as indented text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using QuickFix;

namespace ElraTec
{
    /// <summary>
    /// Shows a QuickFIX message in a property grid: one read-only row per field, named from the
    /// dictionary and with the enum description beside the value, grouped into Header, Body and
    /// Trailer; repeating groups expand into their instances; the message's metadata comes last.
    /// </summary>
    [TypeConverter(typeof(HideClassDescriptor<FIXPropertyGridItem>))]
    public class FIXPropertyGridItem : CustomTypeDescriptor
    {
        /// <summary>
        /// The order of the list sets the order of the rows and the text, and each key becomes a
        /// category and a name prefix.
        /// </summary>
        private readonly List<KeyValuePair<string, FieldMap>> m_sections = new List<KeyValuePair<string, FieldMap>>();
        private readonly FIXDictionary m_dictionary;
        /// <summary>
        /// This stays null for group items, so they get no Metadata row.
        /// </summary>
        private readonly object m_metadata;

        public FIXPropertyGridItem(Message in_message, FIXDictionary in_dictionary, object in_metadata)
        {
            m_dictionary = in_dictionary;
            m_metadata = in_metadata;
            m_sections.Add(new KeyValuePair<string, FieldMap>("Header", in_message.Header));
            m_sections.Add(new KeyValuePair<string, FieldMap>("Body", in_message));
            m_sections.Add(new KeyValuePair<string, FieldMap>("Trailer", in_message.Trailer));
        }

        /// <summary>
        /// Wraps one group instance as a single "Group" section, for nesting under GroupInstances.
        /// </summary>
        private FIXPropertyGridItem(FieldMap in_group, FIXDictionary in_dictionary)
        {
            m_dictionary = in_dictionary;
            m_sections.Add(new KeyValuePair<string, FieldMap>("Group", in_group));
        }

        /// <summary>
        /// Appends one "Name = value" line per field, indented by in_indent spaces; group
        /// instances follow their counter, two spaces further in.
        /// </summary>
        public void GetFormattedFieldMapString(StringBuilder io_builder, int in_indent)
        {
            // Example: with in_indent 0, header fields start at column 0, and the fields of a
            // group under them start at column 2.
            foreach (var section in m_sections)
                AppendFieldMap(io_builder, section.Value, in_indent);
        }

        private void AppendFieldMap(StringBuilder io_builder, FieldMap in_map, int in_indent)
        {
            foreach (var field in in_map)
            {
                io_builder.Append(' ', in_indent).Append(FieldName(field.Key)).Append(" = ").AppendLine(FieldValue(field.Key, field.Value.ToString()));
                // GroupCount gives 0 for a field that is not a group counter, so the loop is
                // skipped, and group instances are numbered from 1.
                for (int n = 1; n <= in_map.GroupCount(field.Key); ++n)
                    AppendFieldMap(io_builder, in_map.GetGroup(n, field.Key), in_indent + 2);
            }
        }

        private string FieldName(int in_tag)
        {
            return FIXUtil.GetFixFieldNameFromTag(in_tag, m_dictionary) + " (" + in_tag + ")";
        }

        private string FieldValue(int in_tag, string in_value)
        {
            string description = FIXUtil.GetFixFieldEnumString(in_tag, in_value, m_dictionary);
            // When the description equals the raw value, only the value is shown; otherwise it
            // shows as "1 (Buy)".
            return description == in_value ? in_value : in_value + " (" + description + ")";
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] in_attributes)
        {
            var properties = new PropertyDescriptorCollection(null);
            foreach (var section in m_sections)
            {
                foreach (var field in section.Value)
                {
                    int groupCount = section.Value.GroupCount(field.Key);
                    object value = FieldValue(field.Key, field.Value.ToString());
                    // For a group counter, the nested instances replace the plain text value of
                    // the row.
                    if (groupCount > 0)
                    {
                        var instances = new GroupInstances();
                        for (int n = 1; n <= groupCount; ++n)
                            instances.Items.Add(new FIXPropertyGridItem(section.Value.GetGroup(n, field.Key), m_dictionary));
                        value = instances;
                    }
                    // The name joins section and tag, such as "Header35", so a tag can appear in
                    // both the header and the body without clashing.
                    properties.Add(new ValuePropertyDescriptor(section.Key + field.Key, FieldName(field.Key), section.Key, value));
                }
            }

            if (m_metadata != null)
                properties.Add(new ValuePropertyDescriptor("Metadata", "Metadata", "Metadata", m_metadata));
            return properties;
        }

        /// <summary>
        /// Holds the instances of one repeating group and exposes them as rows "[1]", "[2]" and so
        /// on, each expanding to that instance's fields.
        /// </summary>
        [TypeConverter(typeof(HideClassDescriptor<GroupInstances>))]
        private class GroupInstances : CustomTypeDescriptor
        {
            public readonly List<FIXPropertyGridItem> Items = new List<FIXPropertyGridItem>();

            public override PropertyDescriptorCollection GetProperties() { return GetProperties(null); }

            public override PropertyDescriptorCollection GetProperties(Attribute[] in_attributes)
            {
                var properties = new PropertyDescriptorCollection(null);
                for (int i = 0; i < Items.Count; ++i)
                    properties.Add(new ValuePropertyDescriptor("[" + (i + 1) + "]", "[" + (i + 1) + "]", "Group", Items[i]));
                return properties;
            }
        }

        /// <summary>A read-only property holding a fixed value.</summary>
        private class ValuePropertyDescriptor : PropertyDescriptor
        {
            private readonly object m_value;
            private readonly string m_displayName;

            public ValuePropertyDescriptor(string in_name, string in_displayName, string in_category, object in_value)
                : base(in_name, new Attribute[] { new CategoryAttribute(in_category), ReadOnlyAttribute.Yes })
            {
                m_displayName = in_displayName;
                m_value = in_value;
            }

            public override string DisplayName { get { return m_displayName; } }
            public override Type ComponentType { get { return typeof(FIXPropertyGridItem); } }
            public override bool IsReadOnly { get { return true; } }
            /// <summary>
            /// The runtime type of the value decides how the grid shows it, so a GroupInstances
            /// value gets its own expandable properties.
            /// </summary>
            public override Type PropertyType { get { return m_value.GetType(); } }
            public override bool CanResetValue(object in_component) { return false; }
            /// <summary>
            /// The component is ignored and the value fixed at construction is returned.
            /// </summary>
            public override object GetValue(object in_component) { return m_value; }
            public override void ResetValue(object in_component) { }
            /// <summary>
            /// Writes are ignored, which keeps every row read-only even if the grid tries to set a
            /// value.
            /// </summary>
            public override void SetValue(object in_component, object in_value) { }
            public override bool ShouldSerializeValue(object in_component) { return false; }
        }
    }
}
