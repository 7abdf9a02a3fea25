/*
 * Bit flags for permissions, which combine with OR and are tested with AND.
 */
using System;


namespace OZAccessControl
{
    [Flags]
    public enum AccessMask : UInt32
    {
        None = 0,
        Read = 1,
        Write = 1 << 1
    }
}
