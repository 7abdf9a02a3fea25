// Stand-in for QuickFIX/n's FieldMap, Group, Header and Trailer: fields kept by tag in arrival order, with repeating groups.
using System.Collections;
using System.Collections.Generic;
using QuickFix.Fields;

namespace QuickFix
{
    public class FieldMap : IEnumerable<KeyValuePair<int, IField>>
    {
        private readonly List<int> m_order = new List<int>();
        private readonly Dictionary<int, IField> m_fields = new Dictionary<int, IField>();
        private readonly Dictionary<int, List<Group>> m_groups = new Dictionary<int, List<Group>>();

        public void SetField(IField in_field)
        {
            if (!m_fields.ContainsKey(in_field.Tag))
                m_order.Add(in_field.Tag);
            m_fields[in_field.Tag] = in_field;
        }

        public bool IsSetField(int in_tag) { return m_fields.ContainsKey(in_tag); }

        public bool IsSetField(IField in_field) { return IsSetField(in_field.Tag); }

        /// <summary>Throws QuickFIXException when the tag is not set.</summary>
        public string GetField(int in_tag)
        {
            IField field;
            // A tag that is not set throws plain QuickFIXException here, and GetGroup does the
            // same; QuickFIX/n throws FieldNotFoundException, a subclass of QuickFIXException, in
            // both cases.
            if (!m_fields.TryGetValue(in_tag, out field))
                throw new QuickFIXException("Field not found: " + in_tag);
            return field.ToString();
        }

        public StringField GetField(StringField io_field) { io_field.FromString(GetField(io_field.Tag)); return io_field; }
        public CharField GetField(CharField io_field) { io_field.FromString(GetField(io_field.Tag)); return io_field; }
        public DecimalField GetField(DecimalField io_field) { io_field.FromString(GetField(io_field.Tag)); return io_field; }

        /// <summary>
        /// The counter field in_group.Field is left untouched here, while QuickFIX/n's AddGroup
        /// also sets it to the new group count, e.g. 2 after a second add.
        /// </summary>
        public void AddGroup(Group in_group)
        {
            List<Group> groups;
            if (!m_groups.TryGetValue(in_group.Field, out groups))
                m_groups[in_group.Field] = groups = new List<Group>();
            groups.Add(in_group);
        }

        /// <summary>The counter tags of the groups held, in the order they were first added.</summary>
        public List<int> GetGroupTags() { return new List<int>(m_groups.Keys); }

        /// <summary>in_num is one-based, as in QuickFIX.</summary>
        public Group GetGroup(int in_num, int in_field)
        {
            List<Group> groups;
            if (!m_groups.TryGetValue(in_field, out groups) || in_num < 1 || in_num > groups.Count)
                throw new QuickFIXException("Group " + in_field + " #" + in_num + " not found");
            return groups[in_num - 1];
        }

        public int GroupCount(int in_field)
        {
            List<Group> groups;
            return m_groups.TryGetValue(in_field, out groups) ? groups.Count : 0;
        }

        public IEnumerator<KeyValuePair<int, IField>> GetEnumerator()
        {
            foreach (int tag in m_order)
                yield return new KeyValuePair<int, IField>(tag, m_fields[tag]);
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Group : FieldMap
    {
        public Group(int in_field, int in_delim) { Field = in_field; Delim = in_delim; }
        /// <summary>The counter tag, e.g. 268 NoMDEntries.</summary>
        public int Field { get; private set; }
        /// <summary>The first tag of each instance.</summary>
        public int Delim { get; private set; }
    }

    public class Header : FieldMap { }

    public class Trailer : FieldMap { }
}
