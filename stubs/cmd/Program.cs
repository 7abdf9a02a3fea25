// Stand-in for Windows' cmd.exe: reads commands on standard input and runs "del" (each path a file, or a folder
// whose files are deleted; switches such as /Q /F are skipped) and "exit". Other commands are reported as unknown.
using System;
using System.IO;
using System.Linq;

static class Program
{
    static int Main()
    {
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            string command = words[0].ToLowerInvariant();
            if (command == "exit") return 0;
            if (command != "del" && command != "erase")
            {
                Console.WriteLine("'" + words[0] + "' is not recognized as a command.");
                continue;
            }
            foreach (string word in words.Skip(1).Where(w => !w.StartsWith("/")))
            {
                string path = word.Trim('"').Replace('\\', Path.DirectorySeparatorChar);
                if (Directory.Exists(path))
                    foreach (string file in Directory.GetFiles(path)) Delete(file);
                else if (File.Exists(path))
                    Delete(path);
                else
                    Console.WriteLine("Could Not Find " + word);
            }
        }
        return 0;
    }

    static void Delete(string file)
    {
        File.SetAttributes(file, FileAttributes.Normal);
        File.Delete(file);
    }
}
