/*
 * Tests AccessControlList's access check and its JSON round trip against one fixed token, whose
 * user and single group are fresh GUIDs. Each test builds a list from entries made by Entry, calls
 * CheckAccess with a requested mask and compares the result. Together the cases fix the expected
 * rule. Entries are read in order, and only those naming the token's user or one of its groups
 * count. Allowed bits add up across entries, and a matching deny on any requested bit not yet
 * granted ends the check as denied.
 */
using System;
using OZAccessControl;
using Xunit;

namespace OZCredentials.Tests
{
    public class AccessControlListTests
    {
        /// <summary>
        /// Other is never put in Token, so entries naming it must be skipped.
        /// </summary>
        static readonly Guid User = Guid.NewGuid(), Group = Guid.NewGuid(), Other = Guid.NewGuid();
        static readonly AccessToken Token = new AccessToken { UserSid = User, GroupSids = new[] { Group } };

        static AccessControlEntry Entry(Guid in_sid, AccessType in_type, AccessMask in_mask) =>
            new AccessControlEntry { SecurityIdentifier = in_sid, AccessType = in_type, AccessMask = in_mask };

        [Fact]
        public void CheckAccess_WalksEntriesInOrder()
        {
            // Trace for Read|Write: the Other entry is skipped and the group entry grants Read.
            // The user deny then hits Write, which is requested and still ungranted, so the result
            // is denied.
            var acl = new AccessControlList(new[]
            {
                Entry(Other, AccessType.Allow, AccessMask.Read | AccessMask.Write),
                Entry(Group, AccessType.Allow, AccessMask.Read),
                Entry(User, AccessType.Deny, AccessMask.Write),
                Entry(User, AccessType.Allow, AccessMask.Write),
            });

            // Read is granted through the group before the deny is reached.
            Assert.Equal(AccessCheckResult.AccessAllowed, acl.CheckAccess(Token, AccessMask.Read));
            // A deny of a requested bit wins over a later allow.
            Assert.Equal(AccessCheckResult.AccessDenied, acl.CheckAccess(Token, AccessMask.Read | AccessMask.Write));
            // Write alone meets the deny at the third entry before the allow at the fourth, so
            // order decides and the result is denied.
            Assert.Equal(AccessCheckResult.AccessDenied, acl.CheckAccess(Token, AccessMask.Write));
            // Entries naming somebody else never apply.
            Assert.Equal(AccessCheckResult.AccessDenied,
                acl.CheckAccess(new AccessToken { UserSid = Guid.NewGuid(), GroupSids = new Guid[0] }, AccessMask.Read));
        }

        [Fact]
        public void CheckAccess_PartialGrantIsDenied_AndGrantsAddUp()
        {
            var readOnly = new AccessControlList(new[] { Entry(User, AccessType.Allow, AccessMask.Read) });
            Assert.Equal(AccessCheckResult.AccessDenied, readOnly.CheckAccess(Token, AccessMask.Read | AccessMask.Write));

            var split = new AccessControlList(new[]
            {
                Entry(User, AccessType.Allow, AccessMask.Read),
                Entry(Group, AccessType.Allow, AccessMask.Write),
            });
            Assert.Equal(AccessCheckResult.AccessAllowed, split.CheckAccess(Token, AccessMask.Read | AccessMask.Write));

            // A deny that covers only bits not asked for does not block.
            var denyWrite = new AccessControlList(new[]
            {
                Entry(User, AccessType.Deny, AccessMask.Write),
                Entry(User, AccessType.Allow, AccessMask.Read),
            });
            Assert.Equal(AccessCheckResult.AccessAllowed, denyWrite.CheckAccess(Token, AccessMask.Read));
        }

        [Fact]
        public void Json_RoundTripKeepsEntriesAndOrder()
        {
            var acl = new AccessControlList(new[]
            {
                Entry(User, AccessType.Deny, AccessMask.Write),
                Entry(Group, AccessType.Allow, AccessMask.Read | AccessMask.Write),
            });

            var copy = AccessControlList.FromJson(acl.ToJson());

            Assert.Equal(acl.Entries, copy.Entries);
            Assert.Equal(AccessCheckResult.AccessDenied, copy.CheckAccess(Token, AccessMask.Write));
            Assert.Equal(AccessCheckResult.AccessAllowed, copy.CheckAccess(Token, AccessMask.Read));
        }
    }
}
