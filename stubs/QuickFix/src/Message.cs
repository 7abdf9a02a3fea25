// Stand-in for QuickFIX/n's Message: parses tag=value text (SOH separated) into header, body and trailer, with groups from the dictionaries.
using System.Collections.Generic;
using System.Text;
using QuickFix.Fields;
using DD = QuickFix.DataDictionary;

namespace QuickFix
{
    public class Message : FieldMap
    {
        public const char SOH = '\u0001';

        // Used when no dictionary says which tags belong to the header.
        private static readonly HashSet<int> g_standardHeaderTags = new HashSet<int>
        {
            8, 9, 35, 49, 56, 115, 128, 90, 91, 50, 142, 57, 143, 116, 144, 129, 145, 34, 43, 97, 52, 122, 212, 213, 347, 369, 627, 1128, 1129
        };
        private static readonly HashSet<int> g_standardTrailerTags = new HashSet<int> { 93, 89, 10 };

        public Message()
        {
            Header = new Header();
            Trailer = new Trailer();
        }

        public Message(string in_msgstr, DD.DataDictionary in_sessionDD, DD.DataDictionary in_appDD, bool in_validate)
            : this()
        {
            FromString(in_msgstr, in_validate, in_sessionDD, in_appDD);
        }

        public Header Header { get; private set; }
        public Trailer Trailer { get; private set; }

        /// <summary>Reads MsgType (35) without parsing the whole message.</summary>
        public static MsgType IdentifyType(string in_msgstr)
        {
            int pos = in_msgstr.IndexOf(SOH + "35=");
            if (pos == -1)
                throw new QuickFIXException("MsgType field not found in message");
            int start = pos + 4;
            int end = in_msgstr.IndexOf(SOH, start);
            if (end == -1)
                throw new QuickFIXException("MsgType field is not terminated");
            return new MsgType(in_msgstr.Substring(start, end - start));
        }

        /// <summary>
        /// Throws QuickFIXException on a field without '=' or a non-numeric tag, and, with
        /// in_validate, on a wrong BodyLength or CheckSum.
        /// </summary>
        public void FromString(string in_msgstr, bool in_validate, DD.DataDictionary in_sessionDD, DD.DataDictionary in_appDD)
        {
            // The message is not cleared first, so fields from an earlier parse stay; QuickFIX/n's
            // FromString clears the message before parsing.
            List<KeyValuePair<int, string>> fields = Split(in_msgstr);

            if (in_validate)
                Validate(in_msgstr);

            int i = 0;
            DD.DDMap headerDef = in_sessionDD != null ? in_sessionDD.Header : null;
            while (i < fields.Count && (headerDef != null ? headerDef.IsField(fields[i].Key) || headerDef.IsGroup(fields[i].Key) : g_standardHeaderTags.Contains(fields[i].Key)))
                ParseField(Header, headerDef, fields, ref i);

            string msgType = Header.IsSetField(Tags.MsgType) ? Header.GetField(Tags.MsgType) : null;
            DD.DDMap bodyDef = null;
            if (in_appDD != null && msgType != null)
                in_appDD.Messages.TryGetValue(msgType, out bodyDef);

            DD.DDMap trailerDef = in_sessionDD != null ? in_sessionDD.Trailer : null;
            // A header tag that comes after the first body or trailer tag is stored in the body
            // here; QuickFIX/n still puts it in the header and marks the message's structure as
            // invalid.
            while (i < fields.Count)
            {
                int tag = fields[i].Key;
                bool isTrailer = trailerDef != null ? trailerDef.IsField(tag) : g_standardTrailerTags.Contains(tag);
                ParseField(isTrailer ? (FieldMap)Trailer : this, isTrailer ? trailerDef : bodyDef, fields, ref i);
            }
        }

        private static void ParseField(FieldMap io_map, DD.DDMap in_def, List<KeyValuePair<int, string>> in_fields, ref int io_index)
        {
            KeyValuePair<int, string> field = in_fields[io_index++];
            io_map.SetField(new StringField(field.Key, field.Value));

            DD.DDGrp groupDef;
            if (in_def == null || !in_def.Groups.TryGetValue(field.Key, out groupDef))
                return;

            int count;
            if (!int.TryParse(field.Value, out count))
                throw new QuickFIXException("Group counter " + field.Key + " has a non-numeric value '" + field.Value + "'");

            for (int n = 0; n < count && io_index < in_fields.Count && in_fields[io_index].Key == groupDef.Delim; ++n)
            {
                Group group = new Group(field.Key, groupDef.Delim);
                ParseField(group, groupDef, in_fields, ref io_index);
                while (io_index < in_fields.Count && in_fields[io_index].Key != groupDef.Delim
                       && (groupDef.IsField(in_fields[io_index].Key) || groupDef.IsGroup(in_fields[io_index].Key)))
                    ParseField(group, groupDef, in_fields, ref io_index);
                io_map.AddGroup(group);
            }
        }

        private static List<KeyValuePair<int, string>> Split(string in_msgstr)
        {
            var result = new List<KeyValuePair<int, string>>();
            foreach (string part in in_msgstr.Split(SOH))
            {
                if (part.Length == 0)
                    continue;
                int eq = part.IndexOf('=');
                int tag;
                if (eq <= 0 || !int.TryParse(part.Substring(0, eq), out tag))
                    throw new QuickFIXException("Invalid field '" + part + "'");
                result.Add(new KeyValuePair<int, string>(tag, part.Substring(eq + 1)));
            }
            return result;
        }

        private static void Validate(string in_msgstr)
        {
            int checksumPos = in_msgstr.LastIndexOf(SOH + "10=");
            int lengthPos = in_msgstr.IndexOf(SOH + "9=");
            int bodyStart = in_msgstr.IndexOf(SOH, lengthPos + 1) + 1;
            if (checksumPos == -1 || bodyStart <= 0)
                throw new QuickFIXException("Message has no BodyLength or CheckSum");

            int sum = 0;
            for (int k = 0; k <= checksumPos; ++k)
                sum += in_msgstr[k];
            string expected = (sum % 256).ToString("000");
            string actual = in_msgstr.Substring(checksumPos + 4).TrimEnd(SOH);
            if (expected != actual)
                throw new QuickFIXException("Invalid CheckSum: expected " + expected + ", got " + actual);

            int length = checksumPos + 1 - bodyStart;
            string declared = in_msgstr.Substring(lengthPos + 3, bodyStart - lengthPos - 4);
            if (declared != length.ToString())
                throw new QuickFIXException("Invalid BodyLength: expected " + length + ", got " + declared);
        }

        /// <summary>
        /// Writes the fields as they stand, without recomputing BodyLength or CheckSum;
        /// QuickFIX/n's ToString sets both before writing.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            Append(sb, Header);
            Append(sb, this);
            Append(sb, Trailer);
            return sb.ToString();
        }

        private static void Append(StringBuilder io_sb, FieldMap in_map)
        {
            foreach (var field in in_map)
            {
                io_sb.Append(field.Key).Append('=').Append(field.Value.ToString()).Append(SOH);
                for (int n = 1; n <= in_map.GroupCount(field.Key); ++n)
                    Append(io_sb, in_map.GetGroup(n, field.Key));
            }
        }
    }

    /// <summary>
    /// Declares nothing here; QuickFIX/n's IMessageFactory has Create methods for typed messages
    /// and groups.
    /// </summary>
    public interface IMessageFactory { }

    public class DefaultMessageFactory : IMessageFactory { }
}
