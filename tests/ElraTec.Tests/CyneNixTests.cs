/*
 * Runs the CyneNix command-line program in-process. Its Main and HandleConvert are private
 * statics, invoked by reflection with console output captured, and each test checks the exit code
 * and captured text together with the files written. Main is expected to refuse without a verified
 * licence, so the conversion tests call HandleConvert directly. Each test gets its own temp folder
 * through LogFiles, removed on Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace ElraTec.Tests
{
    /// <summary>CyneNix.exe: its start refuses (licence stand-in); the converter is tried behind that check.</summary>
    public class CyneNixTests : IDisposable
    {
        private readonly LogFiles m_files = new LogFiles();
        /// <summary>
        /// Loaded once for the whole class; a missing assembly or type fails every test.
        /// </summary>
        private static readonly Type Program = Assembly.Load("CyneNix").GetType("CyneNix.Program");

        public void Dispose() { m_files.Dispose(); }

        private static int Call(string in_method, object[] in_args, out string out_output)
        {
            // Console.Out is swapped for a StringWriter and restored in finally, so a throwing
            // call cannot leave later tests writing into this capture.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                return (int)Program.GetMethod(in_method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, in_args);
            }
            finally
            {
                Console.SetOut(console);
                // The output is taken in finally, after the writer has been detached.
                out_output = output.ToString();
            }
        }

        private static int Convert(out string out_output, params string[] in_args)
        {
            // The argument array is wrapped as a single element so that Invoke passes it as the
            // method's one string[] parameter instead of spreading it.
            return Call("HandleConvert", new object[] { in_args }, out out_output);
        }

        private string BinaryLog()
        {
            DateTime t = LogFiles.Utc("20240105-10:00:00.000");
            // Both orders are sent at the same time and stamped 1 ms and 9 ms later, giving
            // latencies of 1 and 9 ms with no finished time set.
            return m_files.WriteBinary("trades.fbl", 2, new[]
            {
                new LogFiles.Record { Text = LogFiles.Order("20240105-10:00:00.000", "FAST"), Timestamp = t.AddMilliseconds(1) },
                new LogFiles.Record { Text = LogFiles.Order("20240105-10:00:00.000", "SLOW"), Timestamp = t.AddMilliseconds(9) },
            });
        }

        [Fact]
        public void Start_RefusesWithoutAVerifiedLicence()
        {
            string output;
            // Main returns 12, prints a licensing error and writes nothing.
            Assert.Equal(12, Call("Main", new object[] { new[] { "-convert", BinaryLog() } }, out output));
            Assert.StartsWith("Licensing Error: ", output);
            Assert.False(File.Exists(m_files.PathOf("trades.log")));
        }

        [Fact]
        public void Convert_WritesTheTextLogBesideTheBinaryLog()
        {
            string input = BinaryLog();
            string output;

            // Without -out, the output goes beside the input as trades.log.
            Assert.Equal(0, Convert(out output, "-convert", input));

            string[] lines = File.ReadAllLines(m_files.PathOf("trades.log"));
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("20240105-10:00:00.001 : 8=FIX.4.4", lines[0]);
            Assert.Contains("Progress ", output);
            Assert.Contains("Complete.", output);
        }

        [Fact]
        public void Convert_HonoursOutAndMinimumLatency()
        {
            string input = BinaryLog();
            string outFile = m_files.PathOf("slow.txt");
            string output;

            // With a 5 ms floor, FAST (1 ms) is dropped and only SLOW (9 ms) is written.
            Assert.Equal(0, Convert(out output, "-convert", input, "-out", outFile, "-filterByMinLatency", "5"));

            Assert.Contains("55=SLOW", File.ReadAllLines(outFile).Single());
            Assert.Contains("less than 5 will be excluded", output);
        }

        [Fact]
        public void Convert_RejectsMissingAndTextInputs_AndBadOptions()
        {
            string input = BinaryLog();
            string output;

            // A missing input returns 2, while a text input and malformed options return 160; none
            // of these runs creates trades.log.
            Assert.Equal(2, Convert(out output, "-convert", m_files.PathOf("missing.fbl")));
            Assert.Equal(160, Convert(out output, "-convert", m_files.WriteText("plain.log", new[] { "text" })));
            Assert.Equal(160, Convert(out output, "-convert", input, "-out", "x.log", "-filterByMinLatency"));
            Assert.Contains("did not supply a value", output);
            Assert.Equal(160, Convert(out output, "-convert", input, "-filterByMinLatency", "fast"));
            Assert.Contains("must be a number", output);
            Assert.False(File.Exists(m_files.PathOf("trades.log")));
        }
    }
}
