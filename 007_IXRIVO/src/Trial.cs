/*
 * Runs a one-time trial-period check. check starts a worker thread that reads the current date
 * over TCP port 13 into the shared static Time, then waits up to one second for it. If the month
 * is neither December nor January, check throws. The done flag is set only when the worker
 * finishes within the wait, so a timed-out check runs again on the next call.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Linq;

namespace IXRIVO
{
    class Trial
    {
        private static DateTime Time;
        /// <summary>
        /// Set only after a completed fetch, so later calls to check return at once.
        /// </summary>
        private static Boolean done = false;

        /// <summary>
        /// Obtain date and time from a NIST volatile source to compare with machine time
        /// to make sure it is not altered to behave a certain way.
        /// </summary>
        public static void check()
        {
            if (done)
            {
                return;
            }
             Thread nistThread = new Thread(new ThreadStart(getNISTDate));
            nistThread.Start();

            // On a timeout, Time is not read and done stays false; the still-running thread is
            // aborted below.
            if (nistThread.Join(1000))
            {
                done = true;
                if (Time.Month != 12 && Time.Month != 1)
                {
                    throw new Exception("Trial expired");
                }
            }
            if (nistThread.IsAlive)
            {
                nistThread.Abort();
            }
        }


        /// <summary>
        /// GetNISTDate
        /// Connects to one of a list of NIST servers and retrieves the current date and time.
        /// </summary>
        private static void getNISTDate()
        {
            bool bLocal = true;
            // Seeded from the current millisecond, so servers are picked in a varying order.
            Random nRandom = new Random((int)DateTime.Now.Millisecond);
            DateTime dateTime = DateTime.Today;
            string[] servers = {
                                   "64.90.182.55",
                                   "207.200.81.113",
                                   "64.113.32.5",
                                   "64.147.116.229" };
            // Makes up to five attempts, each against a randomly picked server that may repeat.
            // Any exception moves on to the next attempt.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    string serverName = servers[nRandom.Next(0, servers.Length)];

                    TcpClient client = new TcpClient(serverName, 13);
                    StreamReader sr = new StreamReader(client.GetStream());
                    string response = sr.ReadToEnd();
                    sr.Close();

                    // A response is accepted only if it is longer than 47 characters and has the
                    // marker UTC(NIST) at offset 38. The fields below are then read from fixed
                    // columns.
                    if (response.Length > 47 && response.Substring(38, 9).Equals("UTC(NIST)"))
                    {
                        int jd = int.Parse(response.Substring(1, 5));
                        int year = int.Parse(response.Substring(7, 2));
                        int month = int.Parse(response.Substring(10, 2));
                        int day = int.Parse(response.Substring(13, 2));
                        int hour = int.Parse(response.Substring(16, 2));
                        int minute = int.Parse(response.Substring(19, 2));
                        int second = int.Parse(response.Substring(22, 2));

                        // The two-digit year is widened here: "24" with a jd of 60000 becomes
                        // 2024, while a jd of 51544 or less adds 1999 instead.
                        if (jd > 51544)
                        {
                            year += 2000;
                        }
                        else
                        {
                            year += 1999;
                        }

                        dateTime = new DateTime(year, month, day, hour, minute, second);

                        if (bLocal == true)
                        {
                            // The parsed value has Unspecified kind, so ToLocalTime treats it as
                            // UTC.
                            dateTime = dateTime.ToLocalTime();
                        }
                        break;
                    }
                } catch (Exception) { };
            }
            // If no attempt succeeded, this is still DateTime.Today from the machine clock.
            Time = dateTime;
        }

    }
}
