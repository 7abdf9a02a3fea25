using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Threading;
using Xunit;

// The test classes start terminal stand-in processes; they run one at a time: Mono's test host
// crashed twice in about a dozen CI runs while the classes ran side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXRIVO.Tests
{
    /// <summary>
    /// The terminal stand-in (TerminalStandIn.exe, copied beside this assembly) run with mono as a
    /// separate process on a free loopback port; killed on Dispose.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>Rendezvous folder of the NDde stand-in, shared by this process and the stand-ins it starts.</summary>
        public static readonly string DdeDir = Path.Combine(Path.GetTempPath(), "ixrivo-tests-" + Process.GetCurrentProcess().Id);

        public readonly int Port;
        public readonly ConcurrentQueue<string> Output = new ConcurrentQueue<string>();
        private readonly Process Process;
        private readonly ManualResetEventSlim Ready = new ManualResetEventSlim();

        static StandIn()
        {
            Environment.SetEnvironmentVariable("NDDE_DIR", DdeDir);
            EventHandler clean = (s, e) =>
            {
                try { Directory.Delete(DdeDir, true); } catch (IOException) { }
            };
            AppDomain.CurrentDomain.DomainUnload += clean;
            AppDomain.CurrentDomain.ProcessExit += clean;
        }

        public StandIn(string options)
        {
            for (int attempt = 0; ; attempt++)
            {
                Port = FreePort();
                Process = start(options);
                if (Wait.Until(() => Ready.IsSet || Process.HasExited, 20000) && Ready.IsSet)
                    return;
                kill();
                if (attempt == 2)
                    throw new Exception("The terminal stand-in did not start:\n" + string.Join("\n", Output));
                Ready.Reset();
            }
        }

        internal static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private Process start(string options)
        {
            // CodeBase is the build folder even when the test runner shadow-copies this assembly.
            string dir = Path.GetDirectoryName(new Uri(typeof(StandIn).Assembly.CodeBase).LocalPath);
            string exe = Path.Combine(dir, "TerminalStandIn.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" --stdin --port " + Port + " " + options)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["NDDE_DIR"] = DdeDir;
            Process p = new Process { StartInfo = info };
            DataReceivedEventHandler collect = (s, e) =>
            {
                if (e.Data == null)
                    return;
                Output.Enqueue(e.Data);
                if (e.Data.StartsWith("READY"))
                    Ready.Set();
            };
            p.OutputDataReceived += collect;
            p.ErrorDataReceived += collect;
            p.Start();
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        public MT4 Connect()
        {
            return new MT4("127.0.0.1", Port);
        }

        /// <summary>Waits up to 5 s for a line of the stand-in's output.</summary>
        public bool Printed(string line)
        {
            return Wait.Until(() => Output.Contains(line), 5000);
        }

        private void kill()
        {
            try
            {
                if (!Process.HasExited)
                    Process.Kill();
                Process.WaitForExit(5000);
            }
            catch (InvalidOperationException) { }
        }

        public void Dispose()
        {
            kill();
        }
    }

    public static class Wait
    {
        public static bool Until(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }
    }

    /// <summary>One quiet stand-in (no ticks) shared by the tests of the terminal's answers.</summary>
    public sealed class TerminalFixture : IDisposable
    {
        public readonly StandIn Terminal = new StandIn("--tick 0");
        public readonly MT4 Mt4;

        public TerminalFixture()
        {
            Mt4 = Terminal.Connect();
        }

        public void Dispose()
        {
            Terminal.Dispose();
        }
    }

    [CollectionDefinition("terminal")]
    public class TerminalCollection : ICollectionFixture<TerminalFixture> { }
}
