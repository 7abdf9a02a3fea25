/*
 * Queues pairs of messages from any thread and handles them in order on one background thread.
 * That thread appends the first part of each pair to a daily log file and passes the second part
 * to the main form's system-info display. EE_AddMsg adds to the queue and EE_Run takes from it.
 * EE_StopThread or Dispose closes the queue, so the worker finishes the remaining items and exits.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;
using PELDALIX.EE_Data;

namespace PELDALIX.App_Log
{
    /// <summary>
    /// 系統訊息與 LOG 的背景執行緒: EE_Add 的訊息送到主畫面的系統訊息並寫入 LOG, EE_AddMsg 只寫入 LOG
    /// (log\yyyy-MM-dd.log)
    /// </summary>
    public class EE_LogData : IDisposable
    {
        /// <summary>
        /// Each item is a two-element array: index 0 is the log text and index 1 is the display
        /// text. Either one may be null or empty to skip that output.
        /// </summary>
        private readonly BlockingCollection<string[]> Queue = new BlockingCollection<string[]>();
        private readonly Thread WorkThread;

        public EE_LogData()
        {
            WorkThread = new Thread(EE_Run) { IsBackground = true };
            WorkThread.Start();
        }

        public void EE_Add(string Time, string Message, string Type)
        {
            EE_AddMsg(Time + " " + Message, Time + " " + Message);
        }

        /// <summary>logs 寫入 LOG; msg 不為空時顯示於系統訊息</summary>
        public void EE_AddMsg(string logs, string msg)
        {
            try
            {
                // Add throws InvalidOperationException after CompleteAdding, so messages sent
                // during shutdown are dropped without error.
                Queue.Add(new[] { logs, msg });
            }
            catch (InvalidOperationException)
            {
                // 程式關閉中: 執行緒已停止
            }
        }

        private void EE_Run()
        {
            // Blocks while the queue is empty, and ends only once adding is complete and every
            // item has been taken.
            foreach (string[] item in Queue.GetConsumingEnumerable())
            {
                try
                {
                    DateTime nowtime = DateTime.Now;
                    if (!string.IsNullOrEmpty(item[0]))
                    {
                        // The date comes from when the item is handled, not when it was queued. A
                        // message queued at 23:59:59.990 but handled at 00:00:00.010 goes into the
                        // next day's file.
                        string LogPath = App_Code.EE_CommonFunction.EE_GetPath("log", nowtime.ToString("yyyy-MM-dd") + ".log");
                        File.AppendAllText(LogPath, nowtime.ToString("HH:mm:ss:fff") + "\t" + item[0] + Environment.NewLine, Encoding.GetEncoding(950));
                    }
                    EE_Main main = EE_TmpFile.EE_MainFormName;
                    // The main form is read again for each item, so messages that arrive before it
                    // is set, or after it is disposed, are only logged.
                    if (!string.IsNullOrEmpty(item[1]) && main != null && main.IsHandleCreated && !main.IsDisposed)
                    {
                        main.EE_SystemInfoAct(item[1]);
                    }
                }
                catch (Exception)
                {
                    // 主畫面關閉中: 訊息略過
                }
            }
        }

        public void EE_StopThread()
        {
            Queue.CompleteAdding();
            // Waits at most 2000 ms for the worker to finish the queue, then returns whether it
            // has finished or not.
            WorkThread.Join(2000);
        }

        public void Dispose()
        {
            EE_StopThread();
        }
    }
}
