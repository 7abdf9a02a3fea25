/*
 * Finds the first require or define call in a script's text and pulls out its optional quoted
 * module name and bracketed dependency list. It can then rewrite that call with a new name and
 * list and keep the rest of the text. The constructor does all parsing with two regular
 * expressions and records two offsets: where the call's head starts and where its last recognised
 * argument ends. GenerateOutputFromCurrentState splices new text between those offsets. Callers
 * may overwrite ModulePath and ModuleDependencies between construction and output, and text with
 * no such call is copied unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace OZWebClient
{
    // Represents a call to 'define' or 'require' that defines a module or script entry point, as described by the AMD standard (Asynchronous Module Definition).
    // It's designed to be simple and not 100% rigid in what it accepts.
    public class AMDEntryPointParser
    {
        /// <summary>
        /// Used only in error messages and in the section comments that wrap the output.
        /// </summary>
        private readonly string m_virtualPath;

        private readonly string m_input;

        /// <summary>
        /// Offset in m_input where the matched call begins, including any spaces the pattern took
        /// before the function name; text before it is copied unchanged.
        /// </summary>
        private readonly int m_dynamicOutputStartIndex;

        /// <summary>
        /// Offset just past the last recognised argument, or just past the opening parenthesis and
        /// its spaces when no argument was recognised; text from here on is copied unchanged.
        /// </summary>
        private readonly int m_dynamicOutputEndIndex;

        /// <summary>
        /// Set only when the call had arguments but none was a quoted name or bracketed list, so
        /// the generated list needs a comma before the original arguments.
        /// </summary>
        private readonly bool m_insertArgumentSeparator;

        private AMDEntryPointType m_amdEntryPointType;

        private string m_modulePath;

        /// <summary>
        /// Starts empty so a call without a list still produces '[]' in the output.
        /// </summary>
        private string[] m_moduleDependencies = new string[0];

        public AMDEntryPointParser(string in_virtualPath, string in_input)
        {
            m_virtualPath = in_virtualPath;
            m_input = in_input;

            m_amdEntryPointType = AMDEntryPointType.None;

            // Only the first match is used. Group 2 captures everything after the parenthesis up
            // to the first ')', so for "define('a/B', ['x'], function (dep) {" it is "'a/B',
            // ['x'], function (dep".
            var matches = Regex.Matches(m_input, @" *(require|define) *\( *([^)]+)");
            if (matches.Count > 0)
            {
                Match defineOrRequireMatch = matches[0];
                string funcName = defineOrRequireMatch.Groups[1].Value;
                switch (funcName)
                {
                    case "require":
                        m_amdEntryPointType = AMDEntryPointType.Require;
                        break;
                    case "define":
                        m_amdEntryPointType = AMDEntryPointType.Define;
                        break;
                    default:
                        System.Diagnostics.Trace.Assert(false);
                        break;
                }

                Group argsGroup = defineOrRequireMatch.Groups[2];
                string args = argsGroup.Value;
                // Matches either a bracketed list or a single-quoted string; the conditional
                // groups require ']' only after '[' and a closing quote only after an opening
                // quote. For the example above it yields "'a/B'" and "['x']" and ignores the
                // function text. Double-quoted names are not matched here, though
                // TryParseQuotedString accepts them inside a list.
                var argMatches = Regex.Matches(args, @"(?:(\[)|('))([^\]]*?)(?(1)\])(?(2)')");
                switch (argMatches.Count)
                {
                    // A single argument may be either the module name or the dependency list; the
                    // name is tried first.
                    case 1:
                        {
                            string arg1 = argMatches[0].Value;
                            if (!TryParseModuleName(arg1) && !TryParseModuleDependencies(arg1))
                            {
                                throw new NotSupportedException(string.Format("{0}: Unable to parse module name or dependencies in call to {1}", in_virtualPath, funcName));
                            }
                        }
                        break;
                    case 2:
                        {
                            // With two arguments the order must be name, then list.
                            string arg1 = argMatches[0].Value;
                            string arg2 = argMatches[1].Value;

                            if (!TryParseModuleName(arg1))
                            {
                                throw new NotSupportedException(string.Format("{0}: Unable to parse module name in call to {1}", in_virtualPath, funcName));
                            }
                            if (!TryParseModuleDependencies(arg2))
                            {
                                throw new NotSupportedException(string.Format("{0}: Unable to parse dependencies in call to {1}", in_virtualPath, funcName));
                            }
                        }
                        break;
                    // A call with no recognisable name or list keeps the empty dependency array,
                    // and the output inserts the list ahead of the original arguments.
                    case 0:
                        m_insertArgumentSeparator = !string.IsNullOrWhiteSpace(args);
                        break;
                    // Three or more recognised arguments are rejected.
                    default:
                        throw new NotSupportedException(string.Format("{0}: Unexpected number of arguments in call to {1}", in_virtualPath, funcName));
                }

                // Leading spaces taken by ' *' fall inside the replaced range and are not written
                // back out.
                m_dynamicOutputStartIndex = defineOrRequireMatch.Index;
                m_dynamicOutputEndIndex = argsGroup.Index;

                if (argMatches.Count > 0)
                {
                    Match lastArgMatch = argMatches[argMatches.Count - 1];
                    // lastArgMatch.Index is relative to args, so the group's offset is added. In
                    // the example the end lands just after "['x']", and the text from ", function
                    // (dep) {" onward is kept.
                    m_dynamicOutputEndIndex = argsGroup.Index + lastArgMatch.Index + lastArgMatch.Length;
                }
            }
        }

        public AMDEntryPointType AMDEntryPointType
        {
            get { return m_amdEntryPointType; }
        }

        /// <summary>
        /// Null until a quoted name is parsed; callers set it to change the name written for define
        /// calls.
        /// </summary>
        public string ModulePath
        {
            get { return m_modulePath; }
            set { m_modulePath = value; }
        }

        public string[] ModuleDependencies
        {
            get { return m_moduleDependencies; }
            set { m_moduleDependencies = value; }
        }

        public string GenerateOutputFromCurrentState()
        {
            // Reserves about a quarter more than the input for the section comments and the
            // rewritten head.
            int estimatedCapacity = (int)(m_input.Length * 1.25f);
            StringBuilder outputBuilder = new StringBuilder(estimatedCapacity);

            outputBuilder.AppendFormat("\n// AMDScriptBundle BEGIN SECTION: '{0}'\n", m_virtualPath);

            switch (m_amdEntryPointType)
            {
                case AMDEntryPointType.None:
                    outputBuilder.Append(m_input);
                    break;
                case AMDEntryPointType.Require:
                case AMDEntryPointType.Define:
                    // Copies everything before the call unchanged.
                    outputBuilder.Append(m_input, 0, m_dynamicOutputStartIndex);

                    outputBuilder.AppendFormat("{0}(", (m_amdEntryPointType == AMDEntryPointType.Require) ? "require" : "define");

                    // A module name is written only for define, and only when it is not blank; a
                    // require call loses any name it had.
                    if (m_amdEntryPointType == AMDEntryPointType.Define && !string.IsNullOrWhiteSpace(m_modulePath))
                    {
                        outputBuilder.AppendFormat("'{0}', ", m_modulePath);
                    }

                    outputBuilder.Append("[");
                    for (int i = 0; i < m_moduleDependencies.Length; ++i)
                    {
                        if (i > 0)
                        {
                            outputBuilder.Append(", ");
                        }
                        outputBuilder.AppendFormat("'{0}'", m_moduleDependencies[i]);
                    }
                    outputBuilder.Append("]");
                    // For "define(function () {" nothing was recognised, so the output becomes
                    // "define([], function () {".
                    if (m_insertArgumentSeparator)
                    {
                        outputBuilder.Append(", ");
                    }

                    // Copies from the end of the last recognised argument to the end of the input,
                    // so callbacks and closing text are kept.
                    outputBuilder.Append(m_input, m_dynamicOutputEndIndex, m_input.Length - m_dynamicOutputEndIndex);
                    break;
                default:
                    System.Diagnostics.Trace.Assert(false);
                    break;
            }

            outputBuilder.AppendFormat("\n// AMDScriptBundle END SECTION: '{0}'\n", m_virtualPath);

            return outputBuilder.ToString();
        }

        private bool TryParseModuleName(string in_possibleModuleName)
        {
            return TryParseQuotedString(in_possibleModuleName, ref m_modulePath);
        }

        /// <summary>
        /// Accepts only text that starts with '[' and ends with ']'. It splits the inside on
        /// commas, drops empty pieces, and requires every piece to be a quoted string.
        /// m_moduleDependencies is replaced only when all pieces parse, so a failure leaves the
        /// earlier list. "['a', \"b\"]" gives {a, b}, and "[]" succeeds with an empty array.
        /// </summary>
        private bool TryParseModuleDependencies(string in_possibleDependencies)
        {
            bool success = false;
            if (in_possibleDependencies[0] == '[' && in_possibleDependencies[in_possibleDependencies.Length - 1] == ']')
            {
                string strippedDependencies = in_possibleDependencies.Substring(1, in_possibleDependencies.Length - 2);
                string[] splitDependencies = strippedDependencies.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                success = true;

                List<string> actualModuleDependencies = new List<string>();
                foreach (string splitDependency in splitDependencies)
                {
                    string actualModuleDependency = null;
                    if (TryParseQuotedString(splitDependency, ref actualModuleDependency))
                    {
                        actualModuleDependencies.Add(actualModuleDependency);
                    }
                    else
                    {
                        success = false;
                        break;
                    }
                }

                if (success)
                {
                    m_moduleDependencies = actualModuleDependencies.ToArray();
                }
            }
            return success;
        }

        /// <summary>
        /// Trims whitespace and accepts text that starts and ends with the same quote character,
        /// single or double, writing the inner text to io_identifier; when there is no match,
        /// io_identifier is left as it was.
        /// </summary>
        private bool TryParseQuotedString(string in_possibleQuotedString, ref string io_identifier)
        {
            bool match = false;

            string trimmedString = in_possibleQuotedString.Trim();
            char quoteChar = trimmedString[0];
            if (quoteChar == '\'' || quoteChar == '"')
            {
                if (trimmedString[trimmedString.Length - 1] == quoteChar)
                {
                    io_identifier = trimmedString.Substring(1, trimmedString.Length - 2);
                    match = true;
                }
            }

            return match;
        }
    }
}
