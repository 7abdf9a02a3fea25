/*
 * Whether an access entry grants or refuses its mask bits.
 */
using System;


namespace OZAccessControl
{
    public enum AccessType : UInt32
    {
        Deny, 
        Allow
    }
}
