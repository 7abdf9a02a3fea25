using System.Collections;
using System.Collections.Generic;
using QuickFix;

namespace ElraTec
{
    /// <summary>
    /// A FIX message read field by field from its text, without a dictionary, so that any message
    /// can be listed; ToQuickFixMessage gives the full structure with a dictionary.
    /// </summary>
    public class FIXMessage : IEnumerable<FIXMessage.FIXField>
    {
        public class FIXField
        {
            public FIXField(string in_tag, string in_value) { Tag = in_tag; Value = in_value; }
            public string Tag { get; private set; }
            public string Value { get; private set; }
        }

        /// <summary>Header values; a field the message lacks is null.</summary>
        public class FIXHeader
        {
            public string BeginString { get; internal set; }
            public string SenderCompID { get; internal set; }
            public string MessageType { get; internal set; }
        }

        private readonly List<FIXField> m_fields = new List<FIXField>();

        /// <summary>
        /// Throws QuickFIXException for a field that is not "tag=value" with a numeric tag.
        /// </summary>
        public FIXMessage(string in_fixString)
        {
            Text = in_fixString;
            Header = new FIXHeader();

            foreach (string part in in_fixString.Split(FIXUtil.FIX_FIELD_SEPARATOR))
            {
                if (part.Length == 0)
                    continue;

                int separator = part.IndexOf(FIXUtil.FIX_KEYVALUE_SEPARATOR);
                int tag;
                if (separator <= 0 || !int.TryParse(part.Substring(0, separator), out tag))
                    throw new QuickFIXException("Invalid FIX field '" + part + "'");

                string value = part.Substring(separator + 1);
                m_fields.Add(new FIXField(part.Substring(0, separator), value));

                if (tag == QuickFix.Fields.Tags.BeginString)
                    Header.BeginString = value;
                else if (tag == QuickFix.Fields.Tags.SenderCompID)
                    Header.SenderCompID = value;
                else if (tag == QuickFix.Fields.Tags.MsgType)
                    Header.MessageType = value;
            }
        }

        public string Text { get; private set; }

        public FIXHeader Header { get; private set; }

        /// <summary>
        /// Null when the dictionaries can't read the message, with the reason in out_error.
        /// </summary>
        public Message ToQuickFixMessage(FIXDictionary in_dictionary, out string out_error)
        {
            out_error = null;
            try
            {
                return new Message(Text, in_dictionary.SessionDictionary, in_dictionary.AppDictionary, false);
            }
            catch (QuickFIXException e)
            {
                out_error = e.Message;
                return null;
            }
        }

        public IEnumerator<FIXField> GetEnumerator() { return m_fields.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
