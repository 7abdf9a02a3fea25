// Stand-in for NDde's DdeAdviseEventArgs: one piece of data an advise loop delivered.
using System;
using System.Text;

namespace NDde.Client
{
    public sealed class DdeAdviseEventArgs : EventArgs
    {
        private readonly byte[] Data;

        internal DdeAdviseEventArgs(string item, byte[] data)
        {
            Item = item;
            Data = data;
        }

        public string Item { get; private set; }

        /// <summary>The data read as CF_TEXT: ASCII up to the terminating NUL.</summary>
        public string Text
        {
            get { return Encoding.ASCII.GetString(Data).TrimEnd('\0'); }
        }
    }
}
