/*
 * Enumerates three entry-point kinds, with None first so that it is the default value 0.
 */
namespace OZWebClient
{
    public enum AMDEntryPointType
    {
        None,
        Require,
        Define
    }
}
