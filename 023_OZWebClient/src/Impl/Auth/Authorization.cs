using System;
using System.Net.Http;
using System.Web;
using System.Web.Http.Controllers;
using OZAccessControl;
using OZAccessControlDatabase;
using OZCredentials;
using VALNOLIN.Comm;

namespace OZWebClient.Impl.Auth
{
    /// <summary>
    /// Lets requests from this machine through without signing in; others need the ACL key.
    /// </summary>
    public class LocalhostOrAclHttpAuthorizeAttribute : OZAccessControlHttpAuthorizeAttribute
    {
        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            return actionContext.Request.IsLocal() || base.IsAuthorized(actionContext);
        }
    }

    /// <summary>
    /// A REST model is guarded by the ACL stored under "REST:model" in the web client's ACL store.
    /// </summary>
    public static class RESTAuthorizationConfig
    {
        public static bool IsAuthorized(string in_modelName)
        {
            return StoredAclAuthorization.IsAuthorized("REST:" + in_modelName);
        }
    }

    /// <summary>
    /// A bridge address is guarded by the ACL stored under "Comm:domain/name" in the web client's ACL store.
    /// </summary>
    public static class CommAuthorizationConfig
    {
        public static bool IsAuthorized(Address in_address, ConnectionFilter in_connectionFilter)
        {
            return StoredAclAuthorization.IsAuthorized("Comm:" + in_address);
        }
    }

    /// <summary>
    /// Checks the current user against a stored ACL for read access; a key without an ACL is not
    /// guarded beyond the caller's own sign-in check.
    /// </summary>
    static class StoredAclAuthorization
    {
        public static bool IsAuthorized(string in_aclKey)
        {
            var acl = OZInjection.Get<OZAccessControlDatabaseInterface>().GetAcl(in_aclKey);
            if (acl == null)
            {
                return true;
            }
            Guid userId;
            if (!Guid.TryParse(HttpContext.Current.User.Identity.Name, out userId))
            {
                return false;
            }
            var credentials = OZInjection.Get<OZCredentialsInterface>();
            var accessToken = credentials.GetUserAccessToken(userId);
            return credentials.IsSuperUser(userId) || (accessToken != null && acl.CheckAccess(accessToken, AccessMask.Read) == AccessCheckResult.AccessAllowed);
        }
    }
}
