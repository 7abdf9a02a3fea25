/*
 * Runs text searches over a FIX message log on a background task and feeds matches into one reused
 * results window. SetSearchTarget points the handler at a log file and enables the search
 * controls. A search gathers the terms, mode, latency threshold and the data store's current
 * filtered range into a SearchTaskContext, opens a fresh sequential stream positioned at that
 * range, and awaits RunSearch. RunSearch matches each message, optionally filters by latency,
 * reports progress every 1000 messages, and stops at MAX_SEARCH_RESULTS or on cancellation.
 * ClearCurrentSearch cancels and waits for any running task before a new search starts, the target
 * changes, or the results window is closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElraTec;
using System.Diagnostics;
using System.IO;
using System.Drawing.Drawing2D;
using VALNOLIN.DotNet.FIXMessageStream;

namespace BradeRix
{
  class SearchHandler
  {
    public enum SearchMode
    {
      MatchAny, // Does a search for any messages that include any of the search terms
      MatchAll, // Does a search for any messages that include all the search terms
      MatchExactString, // Does a search for exact substring
    }

    /// <summary>
    /// Being a struct, the context is copied into RunSearch, so the task works from a snapshot of
    /// the settings taken when the search began rather than from the handler's fields.
    /// </summary>
    struct SearchTaskContext
    {
      public FIXDictionary? DictionaryOverride;

      public FIXSearchResultsWindow ResultsWindow;
      public MessageStoreFIXLogWindow PrimaryLogWindow;
      public FIXSequentialMessageStream SearchStream;
      public int StreamStartMessageOffset;
      public int MessageCountToSearch;
      public string SearchText;
      public SearchMode SearchMode;
      /// <summary>
      /// A negative value means latency is ignored; zero or more means only results at or above
      /// this latency are kept.
      /// </summary>
      public TimeSpan SearchMinLatency;
    }

    // If they're searching text that should only have a couple thousand entries, 100k can come
    // as a rude shock.
    const int MAX_SEARCH_RESULTS = 100000;

    FIXSearchResultsWindow m_resultsWindow;
    MessageStoreFIXLogWindow m_primaryLogWindow;
      
    SearchCombo m_searchCombo;
    ComboBox m_searchModeCombo;
    NumericUpDown m_searchMinLatencyControl;
    string m_targetLogPath;
    FIXDictionary? m_dictionaryOverride;

    Task<SearchEndState> m_searchTask;
    CancellationTokenSource m_searchTaskCancel;

    public SearchHandler( SearchCombo in_searchCombo, ComboBox in_searchModeCombo, NumericUpDown in_minLatencyControl, MessageStoreFIXLogWindow in_primaryLogWindow )
    {
      m_primaryLogWindow = in_primaryLogWindow;

      m_searchCombo = in_searchCombo;
      m_searchCombo.Enabled = false;
      m_searchModeCombo = in_searchModeCombo;
      m_searchModeCombo.Enabled = false;

      in_searchModeCombo.DataSource = Enum.GetValues( typeof( SearchMode ) );
      in_searchModeCombo.SelectedItem = SearchMode.MatchAny;

      m_searchCombo.OnSearch += new EventHandler( SearchCombo_OnSearch );
      m_searchCombo.SearchHistory = XMLAppSettings<ViewerSettings>.Default.MRUSearchTerms;

      m_resultsWindow = new FIXSearchResultsWindow();
      m_resultsWindow.FormClosing += new FormClosingEventHandler(ResultsWindow_FormClosing);
      m_resultsWindow.JumpToMessage += new JumpToMessageHandler( ResultsWindow_JumpToMessage );

      m_searchMinLatencyControl = in_minLatencyControl;
    }

    public void
    SetSearchTarget( string in_logFilePath, FIXDictionary? in_dictionaryOverride )
    {
      // Any running search is cancelled and awaited first, so it does not keep reading the
      // previous log.
      ClearCurrentSearch();

      m_resultsWindow.Clear();

      try
      {
        // Default save name sits beside the log: "trade.log" in its folder becomes "trade.log
        // Search Results".
        m_resultsWindow.DefaultFilePathForSavedSearchResults = Path.Combine( Path.GetDirectoryName( in_logFilePath ),
                                                                             string.Join( " ",
                                                                                          new string[] { Path.GetFileName( in_logFilePath ), "Search Results" } ) );
      }
      catch( System.ArgumentException )
      {
        // When the path calls reject the log path with an ArgumentException, the last log folder
        // is used, or the user's documents folder if none is recorded.
        m_resultsWindow.DefaultFilePathForSavedSearchResults = Path.Combine( XMLAppSettings<ViewerSettings>.Default.m_lastLogFileFolder != "" ?
                                                                               XMLAppSettings<ViewerSettings>.Default.m_lastLogFileFolder :
                                                                               Environment.GetFolderPath( Environment.SpecialFolder.Personal ),
                                                                             "Search Results" );
      }

      m_targetLogPath = in_logFilePath;
      m_dictionaryOverride = in_dictionaryOverride;

      // Searching is possible only once a non-empty log path is set.
      m_searchCombo.Enabled = !string.IsNullOrEmpty( in_logFilePath );
      m_searchModeCombo.Enabled = m_searchCombo.Enabled;
    }

    async void SearchCombo_OnSearch( object in_sender, EventArgs in_args )
    {
      ClearCurrentSearch();

      SearchTaskContext context = new SearchTaskContext();
      context.DictionaryOverride = m_dictionaryOverride;

      context.SearchText = m_searchCombo.Text;
      context.SearchMode = (SearchMode)m_searchModeCombo.SelectedItem;
      // Control values below -1 are clamped to -1 ms; e.g. -5 gives -1 ms, so isLatencyQuery is
      // false, while 0 keeps every result with a known latency.
      context.SearchMinLatency = TimeSpan.FromMilliseconds( Math.Max( -1.0, (double)m_searchMinLatencyControl.Value ) );
      
      XMLAppSettings<ViewerSettings>.Default.AddMRUSearchTerm( context.SearchText );
      XMLAppSettings<ViewerSettings>.Default.Save();
      m_searchCombo.SearchHistory = XMLAppSettings<ViewerSettings>.Default.MRUSearchTerms;

      context.PrimaryLogWindow = m_primaryLogWindow;

      FIXMessageStreamDataStore dataStore = context.PrimaryLogWindow.MessageDataStore;
      
      // Only the range currently filtered on the primary window's data store is searched, so the
      // time pickers also narrow the search.
      context.StreamStartMessageOffset = dataStore.FilterRangeStartIndex;
      context.MessageCountToSearch = dataStore.FilterRangeLength;

      string matchInfoText = string.Format( "terms '{0}'", context.SearchText );

      bool isLatencyQuery = context.SearchMinLatency >= FIXUtil.TIMESPAN_ZERO_MS;
      if( isLatencyQuery )
      {
        matchInfoText += " and latency >= " + context.SearchMinLatency;
      }
      else
      {
        matchInfoText += " (ignoring latency)";
      }

      context.ResultsWindow = m_resultsWindow;
      context.ResultsWindow.SetSearchState( string.Format( "Searching {0} messages", context.MessageCountToSearch ), matchInfoText );

      context.ResultsWindow.Show();
      context.ResultsWindow.BringToFront();

      m_searchTaskCancel = new CancellationTokenSource();

      DateTime startTime = DateTime.Now;

      // The await inside the using block keeps the stream open until the task ends; it is disposed
      // only after the search has finished reading.
      using( context.SearchStream = FIXSequentialMessageStream.AllocateStream( m_targetLogPath ) )
      {
        context.SearchStream.SeekToMessage( context.StreamStartMessageOffset, dataStore.MessageStream.Metadata );
        // Progress goes to both the search combo and the results window; RunSearch runs on the
        // thread pool with its own copy of the context.
        m_searchTask = Task.Run( () => RunSearch( new[] { m_searchCombo.Progress, context.ResultsWindow.Progress }, m_searchTaskCancel.Token, context ) );

        m_searchCombo.StartAsyncSearch( m_searchTask, m_searchTaskCancel );
        m_resultsWindow.StartAsyncSearch( m_searchTask, m_searchTaskCancel );

        // The await resumes on the UI thread, where the final search state is written to the
        // results window.
        SearchEndState retVal = await m_searchTask;

        Trace.WriteLine( "Search for " + matchInfoText + " completed in  " + ( DateTime.Now - startTime ) );

        switch( retVal )
        {
          case SearchEndState.Canceled:
            m_resultsWindow.SetSearchState( "Search Canceled", matchInfoText );
            break;

          case SearchEndState.Complete:
            m_resultsWindow.SetSearchState( "Search Complete", matchInfoText );
            break;

          case SearchEndState.MaxResults:
            m_resultsWindow.SetSearchState( "Search Terminated; Max Results Exceeded", matchInfoText );
            MessageBox.Show( "More than " + MAX_SEARCH_RESULTS + " results found for search term '" + matchInfoText + "'; search was terminated to avoid running out of memory." +
                             " To avoid this issue, please consider restricting the search time range.", "Search terminated early to avoid running out of memory." );
            break;
        }
      }
    }

    enum SearchEndState
    {
      Complete,
      Canceled,
      MaxResults,
    }

    static readonly Color RESULT_ROW_HIGHLIGHT_COLOR = Color.Orange;

    static SearchEndState
    RunSearch( IEnumerable<IProgress<int>> in_progressListeners, CancellationToken in_token, SearchTaskContext in_context )
    {
      FIXSequentialMessageStream searchStream = in_context.SearchStream;

      int resultCount = 0;
      int messageCount = 0;

      string[] searchTerms;
      switch( in_context.SearchMode )
      {
        case SearchMode.MatchAny:
        case SearchMode.MatchAll:
          // Terms are comma-separated and trimmed, e.g. "35=D, 55=IBM" gives {"35=D","55=IBM"};
          // text of only commas gives no terms, so the term loop never runs and every message in
          // range matches.
          searchTerms = in_context.SearchText.Split( new[] { ',' }, StringSplitOptions.RemoveEmptyEntries ).Select( term => term.Trim() ).ToArray();
          break;

        case SearchMode.MatchExactString:
          // The whole text, commas and spaces included, is one term.
          searchTerms = new[] { in_context.SearchText };
          break;

        default:
          Trace.Fail( "Unimplemented search type of " + in_context.SearchMode );
          searchTerms = new string[] { in_context.SearchText };
          break;
      }

      bool checkLatency = in_context.SearchMinLatency >= FIXUtil.TIMESPAN_ZERO_MS;
      bool didSearchForLatency = false;
      bool didLatencyExtractSucceed = false;

      // Reads forward from the seek point and stops after MessageCountToSearch messages or once
      // cancellation is requested.
      while( !in_token.IsCancellationRequested && messageCount < in_context.MessageCountToSearch )
      {
        VALNOLIN.DotNet.FIXMessageStream.Message message = searchStream.ReadMessage().Value;

        // Matching is case-insensitive. For MatchAny with {"A","B"} and a message containing only
        // B, A misses and sets false, then B sets true and stops; for MatchAll the first miss ends
        // the loop with false.
        bool isMatch = true;
        foreach( string searchTerm in searchTerms )
        {
          bool found = ( message.m_text.IndexOf( searchTerm, StringComparison.CurrentCultureIgnoreCase ) != -1 );
          if( found )
          {
            if( in_context.SearchMode == SearchMode.MatchAny )
            {
              isMatch = true;
              break;
            }
            else
            {
              // MatchAll, and this term was found. No harm to  isMatch, which should still be true.
            }
          }
          else
          {
            isMatch = false;

            if( in_context.SearchMode != SearchMode.MatchAny )
            {
              // This term was not found, but it's not MatchAny, so we're done.
              break;
            }
            // fallthrough to search with the next term
          }
        }

        if( isMatch )
        {
          // Records that at least one message matched the terms, which the latency warning below
          // depends on.
          didSearchForLatency = true;
          
          bool isResultFilteredOut = false;
          TimeSpan? latency = FIXUtil.CalculateMessageLatency( message );

          didLatencyExtractSucceed = didLatencyExtractSucceed || latency.HasValue;

          if( checkLatency )
          {
            // With a latency threshold, a message whose latency cannot be extracted is dropped as
            // well as one below the minimum.
            isResultFilteredOut = !latency.HasValue || ( latency < in_context.SearchMinLatency );
          }

          if( !isResultFilteredOut )
          {
            // The index passed is the message's absolute position in the log (range start plus
            // count), which JumpToMessage later uses.
            in_context.ResultsWindow.Deferred_AppendMessage( message.m_text, message.m_metadata, latency, in_context.DictionaryOverride, in_context.StreamStartMessageOffset + messageCount, searchTerms );
            resultCount++;
          }
        }

        messageCount++;

        if( ( messageCount % 1000 ) == 0 )
        {
          // There's a trade-off between how responsive the UI would be vs how often we update the progress bar.
          // Message parsing does help bottleneck the method, but this loop is also pretty fast, too.
          //
          // Give them something to look at, yeah?
          foreach( IProgress<int> progressListener in in_progressListeners )
          {
            // Percent of the range searched: 5000 of 20000 messages reports 25.
            progressListener.Report( (int)( messageCount * 100.0 / in_context.MessageCountToSearch ) );
          }
        }

        // Checked after every message, so the search returns as soon as the cap is reached without
        // reading the rest.
        if( resultCount >= MAX_SEARCH_RESULTS )
        {
          return SearchEndState.MaxResults;
        }
      }

      if( checkLatency )
      {
        // Warns only when some messages matched the terms but none of them yielded a latency,
        // which explains an empty result list.
        if( didSearchForLatency && !didLatencyExtractSucceed )
        {
          MessageBox.Show( "Warning: Search failed to generate any results because the search was restricted by latency, but latency could not be extracted from any of the messages that matched the search terms.\n\nTry searching again without a minimum latency specified.",
                           "Latency-restricted search failure",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Warning );
        }
      }

      // Reaching here by cancellation rather than by exhausting the range reports Canceled.
      return !in_token.IsCancellationRequested ? SearchEndState.Complete : SearchEndState.Canceled;
    }

    /// <summary>
    /// Blocks the calling thread until the running task notices cancellation, then disposes the
    /// task and its token source and clears the results window; it does nothing when no search has
    /// been started.
    /// </summary>
    void ClearCurrentSearch()
    {
      if( m_searchTask != null )
      {
        if( !m_searchTask.IsCompleted )
        {
          m_searchTaskCancel.Cancel();
          m_searchTask.Wait();
        }

        m_searchTask.Dispose();
        m_searchTaskCancel.Dispose();

        m_searchTask = null;
        m_searchTaskCancel = null;

        m_resultsWindow.Clear();
      }
    }

    /// <summary>
    /// Closing only hides the window so the same instance is reused by later searches; any search
    /// still running is cancelled.
    /// </summary>
    void ResultsWindow_FormClosing( object in_sender, FormClosingEventArgs io_args )
    {
      m_resultsWindow.Hide();
      io_args.Cancel = true;

      ClearCurrentSearch();
    }

    void ResultsWindow_JumpToMessage( object in_sender, JumpToMessageEventArgs in_args )
    {
      // The index is the absolute log position recorded when the result was appended.
      m_primaryLogWindow.JumpToMessage( in_args.SourceFileMessageIndex );
    }
  }
}
