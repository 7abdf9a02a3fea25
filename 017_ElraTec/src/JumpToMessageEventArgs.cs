using System;

namespace ElraTec
{
    public class JumpToMessageEventArgs : EventArgs
    {
        public JumpToMessageEventArgs(int in_sourceFileMessageIndex)
        {
            SourceFileMessageIndex = in_sourceFileMessageIndex;
        }

        /// <summary>Zero-based index of the message in its log file.</summary>
        public int SourceFileMessageIndex { get; private set; }
    }
}
