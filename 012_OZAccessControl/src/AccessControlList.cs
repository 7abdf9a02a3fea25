/*
 * Holds an ordered array of entries and decides whether a token gets the desired mask bits.
 * Entries are walked in order, so earlier entries win. The list converts to and from JSON with
 * Json.NET.
 */
using System.Linq;
using Newtonsoft.Json;


namespace OZAccessControl
{
    public class AccessControlList
    {
        public AccessControlEntry[] Entries { get; set; }

        /// <summary>
        /// An entry applies when its GUID equals the token's user GUID or is among its group GUIDs.
        /// Example: for desired Read|Write (3), the entries Allow Read|Write then Deny Write allow
        /// access at the first entry, so the Deny is never reached. Reversing the order denies
        /// access.
        /// </summary>
        public AccessCheckResult CheckAccess(AccessToken in_accessToken, AccessMask in_desiredAccess)
        {
            AccessMask grantedAccessMask = AccessMask.None;
            
            foreach (AccessControlEntry currentAccessControlEntry in Entries)
            {
                // With null GroupSids, only the user GUID can match.
                if ((currentAccessControlEntry.SecurityIdentifier == in_accessToken.UserSid)
                     || (in_accessToken.GroupSids != null && in_accessToken.GroupSids.Contains(currentAccessControlEntry.SecurityIdentifier)))
                {
                    // Bits that the entry names but the caller did not request are ignored.
                    AccessMask matchedAccessPermissions = (currentAccessControlEntry.AccessMask & in_desiredAccess);

                    switch (currentAccessControlEntry.AccessType)
                    {
                        case AccessType.Deny:
                            {
                                // If the Deny control entry has matched against the desired access bits, we'll immediately deny access.
                                if (matchedAccessPermissions != AccessMask.None)
                                {
                                    return AccessCheckResult.AccessDenied;
                                }
                                
                                break;
                            }

                        case AccessType.Allow:
                            {
                                // If the Allow control entry has matched against the desired access bits, append them to the granted access.
                                grantedAccessMask = grantedAccessMask | matchedAccessPermissions;

                                // If we have granted all the desired access bits, we can immediately allow access.
                                if (grantedAccessMask == in_desiredAccess)
                                {
                                    // With desired None, the first applicable Allow entry lands
                                    // here, since None equals None.
                                    return AccessCheckResult.AccessAllowed;
                                }
                                
                                break;
                            }
                    }
                }
            }
            
            // Reached when no applicable Deny overlapped and the Allow entries left desired bits
            // ungranted, or when no entry applied.
            return AccessCheckResult.AccessDenied;
        }

        public string ToJson()
        {
            return (JsonConvert.SerializeObject(this));
        }

        public static AccessControlList FromJson(string in_json)
        {
            return (JsonConvert.DeserializeObject<AccessControlList>(in_json));
        }

        public AccessControlList()
        {
        }


        public AccessControlList(AccessControlEntry[] in_accessControlEntries)
        {
            Entries = in_accessControlEntries;
        }
    }
}
