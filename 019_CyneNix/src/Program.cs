/*
 * Command-line entry point that checks a license file, then acts on the first argument: it either
 * prints help or converts a binary log file into a text log through LogUtil.ConvertLog. Main turns
 * each outcome into a process exit code, and any bad-argument result also echoes the arguments and
 * prints help. HandleConvert checks the input file and parses optional flag/value pairs for the
 * output path and a minimum latency. It then drives a nested IProgress sink that redraws a
 * percentage at a fixed cursor spot. That spot is taken when the sink is built, so "Progress "
 * must be written first.
 */
using ElraTec;
using System;
using System.IO;

namespace CyneNix
{
    class Program
    {
        /// <summary>
        /// Exit codes returned by Main; the names and values follow the Win32 system error codes.
        /// </summary>
        private const int ERROR_SUCCESS = 0;
        private const int ERROR_FILE_NOT_FOUND = 2;
        private const int ERROR_INVALID_ACCESS = 12;
        private const int ERROR_BAD_ARGUMENTS = 160;

        static int Main(string[] in_args)
        {
            int result = ERROR_SUCCESS;

            string err;
            // The license check comes before any argument handling, so even -help returns 12 when
            // verification fails.
            if (!Licensing.VerifyLicense("licenses/BradeRixLicense.lic", "BradeRix", out err))
            {
                Console.WriteLine("Licensing Error: " + err);
                result = ERROR_INVALID_ACCESS;
            }
            else if (in_args.Length == 0)
            {
                OutputHelp();
                result = ERROR_BAD_ARGUMENTS;
            }
            else if (in_args[0].Equals("-help", StringComparison.CurrentCultureIgnoreCase))
            {
                OutputHelp();
                result = ERROR_SUCCESS;
            }
            else if (in_args[0].Equals("-convert", StringComparison.CurrentCultureIgnoreCase) && in_args.Length >= 2)
            {
                result = HandleConvert(in_args);
            }
            else
            {
                Console.WriteLine("Warning: no actionable operation specified in arguments.");
                result = ERROR_BAD_ARGUMENTS;
            }

            // This also catches ERROR_BAD_ARGUMENTS from HandleConvert, so help follows those
            // errors too. With no arguments at all, help prints twice.
            if (result == ERROR_BAD_ARGUMENTS)
            {
                Console.WriteLine("Invalid arguments '" + String.Join(" ", in_args) + "'.");
                OutputHelp();
            }

            return result;
        }

        private static void OutputHelp()
        {
            Console.WriteLine("Supported arguments:");
            Console.WriteLine(" -help");
            Console.WriteLine(" -convert <inputfile> {-out <outputfile>} {-filterByMinLatency <milliseconds>}");
            Console.WriteLine("       Convert the binary log file <inputfile> into a text log file.");
            Console.WriteLine("       If -filterByMinLatency is supplied, entries with latency less than <milliseconds> will not appear in the output file. Omit or set to 0 to include all entries.");
        }

        /// <summary>
        /// Main has already checked that in_args[0] is "-convert" and in_args[1] exists.
        /// </summary>
        private static int HandleConvert(string[] in_args)
        {
            string inFile = in_args[1];

            if (!File.Exists(inFile))
            {
                Console.WriteLine("Error, input file not found: " + inFile);
                return ERROR_FILE_NOT_FOUND;
            }

            if (!FIXSequentialMessageStream.IsBinaryStream(inFile))
            {
                Console.WriteLine("Error, input file is not a binary log file: " + inFile);
                return ERROR_BAD_ARGUMENTS;
            }

            // The default output swaps the extension, e.g. "data/run.bin" becomes "data/run.log".
            string outFile = Path.ChangeExtension(inFile, ".log");
            TimeSpan filterByMinLatency = FIXUtil.TIMESPAN_ZERO_MS;
            // Options are read in pairs from index 2. With exactly three arguments this block is
            // skipped, so a lone third argument has no effect. Unknown flags are passed over
            // together with their values.
            if (in_args.Length >= 4)
            {
                for (int i = 2; i < in_args.Length; i+=2)
                {
                    // With five arguments, i reaches 4 and i + 1 == 5, so the last flag has no
                    // value and is rejected.
                    if ((i + 1) >= in_args.Length)
                    {
                        Console.WriteLine("Error, argument '" + in_args[i] + "' did not supply a value");
                        return ERROR_BAD_ARGUMENTS;
                    }

                    if (in_args[i].Equals("-out", StringComparison.CurrentCultureIgnoreCase))
                    {
                        outFile = in_args[i + 1];
                    }
                    else if (in_args[i].Equals("-filterByMinLatency", StringComparison.CurrentCultureIgnoreCase))
                    {
                        double n;
                        // Parsing uses the current culture, so the decimal separator depends on
                        // system settings.
                        bool parsed = double.TryParse(in_args[i + 1], out n);
                        if (!parsed)
                        {
                            Console.WriteLine("Error, value specified with argument '" + in_args[i] + "' must be a number");
                            return ERROR_BAD_ARGUMENTS;
                        }
                        // A zero or negative value turns filtering off.
                        filterByMinLatency = n > 0 ? TimeSpan.FromMilliseconds(n) : FIXUtil.TIMESPAN_ZERO_MS;
                    }
                }
            }

            Console.WriteLine("Converting log file '" + inFile + "'.");
            if (filterByMinLatency.TotalMilliseconds > 0)
            {
                Console.WriteLine("NOTE: entries with a latency of less than " + filterByMinLatency.TotalMilliseconds + " will be excluded.");
            }
            
            Console.WriteLine("Output file '" + outFile + "'.");
            Console.Write("Progress ");
            Console.CursorVisible = false;
            
            try
            {
                LogUtil.ConvertLog(inFile, outFile, filterByMinLatency, new ConsoleProgress());
            }
            catch (IOException e)
            {
                Console.WriteLine();
                Console.WriteLine("Error, " + e.Message);
                // The exception's HResult becomes the exit code instead of one of the constants
                // above.
                return e.HResult;
            }

            Console.CursorVisible = true;
            Console.WriteLine(".");
            Console.WriteLine("Complete.");

            return 0;
        }

        /// <summary>
        /// Writes the percentage in place at the cursor position captured at construction.
        /// </summary>
        private class ConsoleProgress : IProgress
        {
            private int m_posLeft;
            private int m_posTop;
            private int m_lastProgressValue;

            public ConsoleProgress()
            {
                m_posLeft = Console.CursorLeft;
                m_posTop = Console.CursorTop;
                
                // Since no real percentage is -1, the first report is always drawn, including 0.
                m_lastProgressValue = -1;
            }

            public int Progress
            {
                set
                {
                    // Repeated reports of the same value skip the cursor move and write.
                    if (value != m_lastProgressValue)
                    {
                        Console.SetCursorPosition(m_posLeft, m_posTop);
                        Console.Write(value.ToString() + "%");
                        m_lastProgressValue = value;
                    }
                }
            }
        }
    }
}
