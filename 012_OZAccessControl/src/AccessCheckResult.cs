/*
 * Outcome values that the access list's permission check returns.
 */
namespace OZAccessControl
{
    public enum AccessCheckResult
    {
        AccessDenied, AccessAllowed
    }
}
