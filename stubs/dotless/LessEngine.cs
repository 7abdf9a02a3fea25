// Stand-in for dotless: turns LESS into CSS. It knows @import of .less files (read through the importer's file reader), @variables and // comments.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using dotless.Core.Importers;
using dotless.Core.Input;

namespace dotless.Core.Input
{
    public interface IPathResolver
    {
        string GetFullPath(string path);
    }

    public interface IFileReader
    {
        string GetFileContents(string fileName);
    }

    public class FileReader : IFileReader
    {
        public IPathResolver PathResolver { get; set; }

        public FileReader(IPathResolver pathResolver)
        {
            PathResolver = pathResolver;
        }

        public string GetFileContents(string fileName) => File.ReadAllText(PathResolver.GetFullPath(fileName));
    }
}

namespace dotless.Core.Importers
{
    public interface IImporter
    {
        IFileReader FileReader { get; set; }
    }

    public class Importer : IImporter
    {
        public IFileReader FileReader { get; set; }
    }
}

namespace dotless.Core.Parser
{
    public class Parser
    {
        public IImporter Importer { get; set; } = new Importer();
    }
}

namespace dotless.Core
{
    public class LessEngine
    {
        readonly Parser.Parser m_parser;

        public LessEngine(Parser.Parser parser)
        {
            m_parser = parser;
        }

        /// <summary>
        /// Imports are taken in first (each file once), then the variables are set in order and replaced where used.
        /// </summary>
        public string TransformToCss(string source, string fileName)
        {
            var imported = new HashSet<string>();
            string text = Regex.Replace(Expand(source, imported), @"(?m)(^|[^:])//.*$", "$1");
            var variables = new Dictionary<string, string>();
            text = Regex.Replace(text, @"@([\w-]+)\s*:\s*([^;{}]+);\s*", m =>
            {
                variables[m.Groups[1].Value] = Substitute(m.Groups[2].Value.Trim(), variables);
                return "";
            });
            // A variable that is never set stays in the CSS as written, where dotless reports it
            // as undefined. Nesting, mixins and operations pass through uncompiled, whereas
            // dotless compiles them.
            return Substitute(text, variables).Trim() + "\n";
        }

        string Expand(string in_text, HashSet<string> in_imported)
        {
            return Regex.Replace(in_text, @"@import\s+(?:\(\w+\)\s*)?[""']([^""']+)[""']\s*;", m =>
            {
                string path = m.Groups[1].Value;
                if (!path.EndsWith(".less") && !path.EndsWith(".css")) path += ".less";
                if (path.EndsWith(".css")) return m.Value;
                return in_imported.Add(path) ? Expand(m_parser.Importer.FileReader.GetFileContents(path), in_imported) : "";
            });
        }

        static string Substitute(string in_text, Dictionary<string, string> in_variables)
        {
            return Regex.Replace(in_text, @"@([\w-]+)", m => in_variables.TryGetValue(m.Groups[1].Value, out var value) ? value : m.Value);
        }
    }
}
