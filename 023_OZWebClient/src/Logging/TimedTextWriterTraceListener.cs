/*
 * A trace listener that appends each message to a dated text file and switches files on a timer.
 * Both constructors call Intialize, which creates the directory, starts a Timer and calls
 * TimerInvoked once immediately to open the first file. TimerInvoked, Write and WriteLine share
 * m_lock, so a file switch never overlaps a write. In daily mode each timer callback schedules the
 * next one.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace OZWebClient.Logging
{
  public class TimedTextWriterTraceListener : TraceListener
  {
    public TimedTextWriterTraceListener(string in_rootFileName)
    {
      // Set to fire one second after midnight in system time.
      var now = DateTime.Now;
      // Example: at 23:00:00 the first rollover is due in 3601 seconds, at 00:00:01.
      var midnight = DateTime.Today.AddDays(1).AddSeconds(1);
      var timeTillMidnight = midnight - now;

      // Run timer to rollover logging file at midnight.
      m_dailyRollover = true;
      // The timer fires only once per schedule, and TimerInvoked sets the next due time because
      // m_dailyRollover is already true.
      Intialize(in_rootFileName, timeTillMidnight.TotalMilliseconds, Timeout.Infinite);
    }

    public TimedTextWriterTraceListener(string in_rootFileName, TimeSpan in_dueTime, TimeSpan in_timeSpan)
    {
      // Here m_dailyRollover stays false, so the timer fires after in_dueTime and then every
      // in_timeSpan.
      Intialize(in_rootFileName, in_dueTime.TotalMilliseconds, in_timeSpan.TotalMilliseconds);
    }

    private void Intialize(string in_rootFileName, double dueTime, double timeSpan)
    {
      m_rootFileName = in_rootFileName;

      var directory = Path.GetDirectoryName(in_rootFileName);
      if(false == string.IsNullOrEmpty(directory) && false == Directory.Exists(directory))
      {
        Directory.CreateDirectory(directory);
      }

      m_timer = new Timer(TimerInvoked, this, (int)dueTime, (int)timeSpan);
      TimerInvoked(this);
    }

    public void TimerInvoked(object in_state)
    {
      lock(m_lock)
      {
        var now = DateTime.Now;

        // Month and day have no leading zero, so a root of "log" in the third month gives
        // "log_<year>_3_<day>.txt".
        var fileName = m_rootFileName + "_" + now.Year.ToString() + "_" + now.Month.ToString() + "_" + now.Day.ToString() + ".txt";
        try
        {
          // The file is reopened only when the date part changes, and the StreamWriter opens with
          // append set to true.
          if(false == (m_fileName == fileName))
          {
            if(m_writer != null)
            {
              var oldWriter = m_writer;
              m_writer = new StreamWriter(fileName, true);
              m_writer.AutoFlush = true;
              m_fileName = fileName;

              // Dispose after creation as object is null checked in all entry points.
              if(oldWriter != null)
              {
                oldWriter.Dispose();
              }
            }
            else
            {
              m_writer = new StreamWriter(fileName, true);
              m_writer.AutoFlush = true;
              m_fileName = fileName;
            }
          }
        }
        catch(Exception e)
        {
          // If we get an exception then delete anything that was allocated and output a message to the trace log.
          if(m_writer != null)
          {
            m_writer.Dispose();
          }
          // An empty m_fileName makes the next call retry the open; until then, Write and
          // WriteLine drop their messages.
          m_writer = null;
          m_fileName = "";

          System.Diagnostics.Trace.WriteLine("Failed to create log file " + fileName + " with error of " + e.Message);
        }

        if(m_dailyRollover && m_timer != null)
        {
          m_timer.Change((long)(now.Date.AddDays(1).AddSeconds(1) - now).TotalMilliseconds, Timeout.Infinite);
        }
      }
    }

    public override void Write(string message)
    {
      lock(m_lock)
      {
        if(m_writer != null)
        {
          m_writer.Write(message);
        }
      }
    }

    public override void WriteLine(string message)
    {
      lock(m_lock)
      {
        if(m_writer != null)
        {
          m_writer.WriteLine(message);
        }
      }
    }

    private Timer m_timer;
    private bool m_dailyRollover;
    private StreamWriter m_writer;
    private string m_rootFileName;
    private string m_fileName;
    private object m_lock = new object();
    private DateTime m_date = DateTime.MinValue;
  }
}
