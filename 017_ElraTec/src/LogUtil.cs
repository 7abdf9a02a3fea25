/*
 * Converts a FIX message log into a text log, one line per message, with an optional
 * minimum-latency filter. ConvertLog reads messages in order and sends each kept one to
 * WriteTextLogMessage. After each read, it reports percent progress from the stream offset.
 */
using System.IO;

namespace ElraTec
{
  public static class LogUtil
  {
    public static void ConvertLog( string in_logPath, 
                                   string in_outLogPath, 
                                   System.TimeSpan in_minLatency,
                                   IProgress in_progress )
    {
      using ( FIXSequentialMessageStream msgStream = FIXSequentialMessageStream.AllocateStream( in_logPath ) )
      {
        using ( StreamWriter writer = new StreamWriter( in_outLogPath ) )
        {
          // A zero or negative minimum turns filtering off, so every read goes to the writer,
          // which skips empty reads itself.
          bool skipLatencyFilter = in_minLatency.TotalMilliseconds <= 0.0;
          while ( !msgStream.EndOfStream )
          {
            var message = msgStream.ReadMessage();

            bool filterOk = true;

            if ( !skipLatencyFilter )
            {
              // With filtering on, a read that yields no message is dropped.
              if ( message.HasValue == false )
                filterOk = false;
              else
              {
                var latency = FIXUtil.CalculateMessageLatency( message.Value );
                // records without a recognized latency are left out
                filterOk = latency.HasValue && latency.Value >= in_minLatency;
              }
            }

            if ( filterOk )
              WriteTextLogMessage( message, msgStream.TimestampType, writer );

            // Multiplying by 100L before dividing keeps integer precision: offset 250 of 1000
            // gives 25.
            in_progress.Progress = (int)(100L * msgStream.StreamOffset / msgStream.StreamLength);
          }
        }
      }
    }

    public static void WriteTextLogMessage( VALNOLIN.DotNet.FIXMessageStream.Message? in_message,
                                            FIXSequentialMessageStream.EMessageTimestampType in_timestampType,
                                            StreamWriter io_writer )
    {
      if ( in_message.HasValue )
      {
        // ExplicitPrefixedToText streams get no added prefix. Otherwise a missing timestamp still
        // writes " : " before the text.
        if ( in_timestampType != FIXSequentialMessageStream.EMessageTimestampType.ExplicitPrefixedToText )
        {
          var msgTimestampText = in_message.Value.m_metadata.m_timestamp.HasValue ?
                                 FIXUtil.DateTimeToFIXTimestampUTCString( in_message.Value.m_metadata.m_timestamp.Value ) :
                                 "";
          io_writer.Write( msgTimestampText + " : " );
        }

        io_writer.WriteLine( in_message.Value.m_text );
      }
    }
  }
}
