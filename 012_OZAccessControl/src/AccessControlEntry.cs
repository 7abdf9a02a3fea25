/*
 * A rule that binds one principal GUID to allowed or denied mask bits.
 */
using System;


namespace OZAccessControl
{
    public struct AccessControlEntry
    {
        public Guid SecurityIdentifier;
        public AccessType AccessType;
        public AccessMask AccessMask;
    }
}
