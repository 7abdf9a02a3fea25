/*
 * Links one group Guid to one user Guid, a single membership.
 */
using System;

namespace OZCredentials.Model
{
    public class GroupMember
    {
        public Guid group_id { get; set; }

        public Guid user_id { get; set; }
    }
}
