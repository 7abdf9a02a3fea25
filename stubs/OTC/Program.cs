// Stand-in for the trading client OTC.exe (part 011) that VelraRel starts after an update: it only records that it
// was started, appending the time and its arguments to OTC.started next to itself, and exits.
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        File.AppendAllText(Path.Combine(dir, "OTC.started"), DateTime.Now.ToString("o") + " " + string.Join(" ", args) + Environment.NewLine);
    }
}
