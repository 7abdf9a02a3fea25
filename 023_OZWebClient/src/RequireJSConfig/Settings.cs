/*
 * Holds the RequireJS config together with a set of bootstrapped module names.
 */
using System.Collections.Generic;

namespace OZWebClient.RequireJSConfig
{
    public class Settings
    {
        public Javascript.Config JSConfig;
        public HashSet<string> BootstrappedModuleNames = new HashSet<string>();
    }
}
