/*
 * A caller's identity: a user GUID plus optional group GUIDs.
 */
using System;


namespace OZAccessControl
{
    public class AccessToken
    {
        public Guid UserSid { get; set; }
        public Guid[] GroupSids { get; set; }

        public AccessToken()
        {
        }
    }
}
