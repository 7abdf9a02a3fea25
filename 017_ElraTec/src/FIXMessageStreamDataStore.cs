using System;
using System.ComponentModel;
using VALNOLIN.DotNet.FIXMessageStream;

namespace ElraTec
{
    /// <summary>
    /// The rows of a log window: one page of the messages inside the time-range filter, each turned
    /// into a row item by the converter. Changing the page or the filter reloads the rows and resets
    /// the bindings.
    /// </summary>
    public class FIXMessageStreamDataStore : BindingList<FIXLogWindow.LogItem>, IDisposable
    {
        private IMessageConverter m_converter;
        private int m_currentPageIndex;

        internal FIXMessageStreamDataStore(FIXChunkedMessageStream in_stream, int in_messagesPerPage, IMessageConverter in_converter)
        {
            MessageStream = in_stream;
            MessagesPerPage = in_messagesPerPage;
            m_converter = in_converter;
            FilterRangeStartIndex = 0;
            FilterRangeLength = in_stream.MessageCount;
            LoadPage();
        }

        public FIXChunkedMessageStream MessageStream { get; private set; }
        public int MessagesPerPage { get; private set; }

        /// <summary>Absolute index of the first message inside the filter.</summary>
        public int FilterRangeStartIndex { get; private set; }
        public int FilterRangeLength { get; private set; }

        public int PageCount { get { return Math.Max(1, (FilterRangeLength + MessagesPerPage - 1) / MessagesPerPage); } }

        public int CurrentPageIndex
        {
            get { return m_currentPageIndex; }
            set
            {
                m_currentPageIndex = Math.Max(0, Math.Min(PageCount - 1, value));
                LoadPage();
            }
        }

        /// <summary>
        /// Keeps the messages stamped from in_startUTC to in_endUTC (and those without a timestamp
        /// between them), and shows the first page.
        /// </summary>
        public void SetRangeFilter(DateTime in_startUTC, DateTime in_endUTC)
        {
            int first = MessageStream.FindFirstMessageAtOrAfter(in_startUTC);
            int last = MessageStream.FindLastMessageAtOrBefore(in_endUTC);
            FilterRangeStartIndex = first;
            FilterRangeLength = Math.Max(0, last - first + 1);
            m_currentPageIndex = 0;
            LoadPage();
        }

        private void LoadPage()
        {
            RaiseListChangedEvents = false;
            ClearItems();

            int pageStart = m_currentPageIndex * MessagesPerPage;
            int count = Math.Max(0, Math.Min(MessagesPerPage, FilterRangeLength - pageStart));
            if (count > 0)
            {
                foreach (Message? message in MessageStream.ReadMessages(FilterRangeStartIndex + pageStart, count))
                    Add((FIXLogWindow.LogItem)m_converter.ConvertMessage(message ?? new Message() { m_text = "" }, null));
            }

            RaiseListChangedEvents = true;
            ResetBindings();
        }

        public void Dispose()
        {
            MessageStream.Dispose();
        }
    }
}
