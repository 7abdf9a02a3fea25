/*
 * Decides whether a user id string may use the "Admin" or "User" access key. It uses the
 * credentials service from the Ninject kernel and an access control list built from group ids on
 * each call. Superusers pass every key. An id that is not a Guid, a user without an access token,
 * or any other key is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Ninject;
using OZCredentials;
using OZWebClient.App_Start;
using OZAccessControl;

namespace OZWebClient
{
  public static class OZAccessControlAuthorizeImpl
  {
    public static bool IsAuthorized(string in_userId, string in_aclKey)
    {
      Guid userId;

      var parseSuccess = Guid.TryParse(in_userId, out userId);
      if (!parseSuccess)
      {
        return false;
      }

			var credentials = AppInitialize.Kernel.Get<OZCredentialsInterface>();

      if (credentials.IsSuperUser(userId))
      {
        return true;
      }

      var accessToken = credentials.GetUserAccessToken(userId);
      if (accessToken == null)
      {
        return false;
      }

			if (in_aclKey == "Admin")
			{
				// A missing WebAdmin group refuses Admin access outright.
				var webAdminGrp = credentials.GetGroup("WebAdmin");
				if (webAdminGrp == null)
				{
					return false;
				}
				var webAdminGrpId = webAdminGrp.group_id;

				var acl = new AccessControlList()
				{
					Entries = new[] { new AccessControlEntry() { SecurityIdentifier = webAdminGrpId, AccessMask = AccessMask.Read | AccessMask.Write,  AccessType = AccessType.Allow } }
				};
				return acl.CheckAccess(accessToken, AccessMask.Read | AccessMask.Write) == AccessCheckResult.AccessAllowed;
			}
			else if (in_aclKey == "User")
			{
				// Either group may be missing; only the groups found get an entry allowing Read
				// and Write, so a WebAdmin member also passes the User check.
				var webUserGrp = credentials.GetGroup("WebUser");
				var webAdminGrp = credentials.GetGroup("WebAdmin");
				var aces = new List<AccessControlEntry>();

				if (webUserGrp != null)
				{
					aces.Add(new AccessControlEntry() { SecurityIdentifier = webUserGrp.group_id, AccessMask = AccessMask.Read | AccessMask.Write, AccessType = AccessType.Allow });
				}
				if (webAdminGrp != null)
				{
					aces.Add(new AccessControlEntry() { SecurityIdentifier = webAdminGrp.group_id, AccessMask = AccessMask.Read | AccessMask.Write, AccessType = AccessType.Allow });
				}

				var acl = new AccessControlList(aces.ToArray());
				return acl.CheckAccess(accessToken, AccessMask.Read | AccessMask.Write) == AccessCheckResult.AccessAllowed;
			}

			return false;
    }

  }
}
