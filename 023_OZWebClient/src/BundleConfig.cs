/*
 * Registers the site's style and script bundles, compiling .less files to CSS with dotless and
 * building one bundle per page from an AMD entry module. For each page, AMDScriptBundle reads the
 * entry script and parses its define or require call with AMDEntryPointParser. It maps every
 * dependency through the RequireJS settings to a virtual file path and recurses into it. Then it
 * includes the file with a transform that rewrites its declaration with an explicit module name
 * and dependency list. Because a file is included only after its dependencies, each page bundle
 * lists modules in dependency order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.Optimization;
using dotless.Core;
using dotless.Core.Importers;
using dotless.Core.Input;
using OZWebClient.RequireJSConfig;

namespace OZWebClient
{
    public static class BundleConfig
    {
        public static void RegisterBundles(BundleCollection io_bundles)
        {
            // Set before any bundle is built, because BundleIncludeDotLessFile and AMDInclude read
            // this flag at registration time. With it on, .less files are compiled and AMD pages
            // are flattened into one bundle.
            BundleTable.EnableOptimizations = true;

            RegisterBootstrapLessBundle(io_bundles);
            RegisterKendoBundles(io_bundles);

            var globalScripts = new ScriptBundle("~/bundles/js/global")
                .Include("~/Lib/firebug/source/firebugx.js")
                .Include("~/Scripts/jquery-{version}.js");
            io_bundles.Add(globalScripts);

            var layoutScripts = new ScriptBundle("~/bundles/js/layout")
                .Include("~/Scripts/modernizr-{version}.js",
                         "~/Lib/handlebars/source/handlebars.js",
                         "~/Scripts/lodash.js",
                         "~/OZScripts/Util.js",
                         "~/OZScripts/UICommon.js",
                         "~/Lib/bootstrap/source/js/bootstrap-dropdown.js",
                         "~/Lib/jquery.idle-timer/jquery.idle-timer.js",
                         "~/OZScripts/IdleWatcher.js",
                         "~/OZScripts/Util/jquery-extensions.js",
                         "~/OZScripts/Util/lodash-extensions.js",
                         "~/Lib/require/source/require.js",
                         "~/JsApp/RequireConfig.js");
            io_bundles.Add(layoutScripts);

            var pageCommonScripts = new ScriptBundle("~/bundles/js/pageCommon")
                .Include("~/Scripts/jquery.signalR-{version}.js",
                         "~/Lib/bootstrap/source/js/bootstrap-tab.js",
                         "~/Lib/bootstrap/source/js/bootstrap-tooltip.js",
                         "~/Lib/bootstrap/source/js/bootstrap-transition.js",
                         "~/Lib/bootstrap/source/js/bootstrap-collapse.js",
                         "~/Lib/bootstrap/source/js/bootstrap-modal.js",
                         "~/Lib/jquery.globalize/source/lib/globalize.js",
                         "~/Lib/jquery.csv/source/jquery.csv.js",
                         "~/Lib/jquery.iframe-transport/source/jquery.iframe-transport.js",
                         "~/Lib/filesaver/source/FileSaver.js",
                         "~/OZScripts/DateTime.js",
                         "~/OZScripts/Comm/Router.js",
                         "~/OZScripts/Comm/Endpoint.js",
                         "~/OZScripts/Comm/Support.js",
                         "~/OZScripts/Comm/ConnectionManager.js");
            io_bundles.Add(pageCommonScripts);

            // Every page bundle shares one RequireJS configuration, but each bundle tracks its own
            // included files, so a module used by two pages is copied into both bundles.
            var requireJsSettingsForLayout = RequireJSConfig.Global.LayoutViewSettings;

            AMDScriptBundle pageAdminScripts = new AMDScriptBundle("~/bundles/js/pageAdmin", requireJsSettingsForLayout);
            pageAdminScripts.AMDInclude("~/JsApp/Pages/Admin.js");
            io_bundles.Add(pageAdminScripts);

            AMDScriptBundle pageBridgeSettingsScripts = new AMDScriptBundle("~/bundles/js/pageBridgeSettings", requireJsSettingsForLayout);
            pageBridgeSettingsScripts.AMDInclude("~/JsApp/Pages/BridgeSettings.js");
            io_bundles.Add(pageBridgeSettingsScripts);

            AMDScriptBundle pageCFDScripts = new AMDScriptBundle("~/bundles/js/pageCFD", requireJsSettingsForLayout);
            pageCFDScripts.AMDInclude("~/JsApp/Pages/CFD.js");
            io_bundles.Add(pageCFDScripts);

            AMDScriptBundle pageCreditGroupScripts = new AMDScriptBundle("~/bundles/js/pageCreditGroup", requireJsSettingsForLayout);
            pageCreditGroupScripts.AMDInclude("~/JsApp/Pages/CreditGroup.js");
            io_bundles.Add(pageCreditGroupScripts);

            AMDScriptBundle pageExposureScripts = new AMDScriptBundle("~/bundles/js/pageExposure", requireJsSettingsForLayout);
            pageExposureScripts.AMDInclude("~/JsApp/Pages/Exposure.js");
            io_bundles.Add(pageExposureScripts);

            AMDScriptBundle pageFirstRunScripts = new AMDScriptBundle("~/bundles/js/pageFirstRun", requireJsSettingsForLayout);
            pageFirstRunScripts.AMDInclude("~/JsApp/Pages/FirstRun.js");
            io_bundles.Add(pageFirstRunScripts);

            AMDScriptBundle pageRiskScripts = new AMDScriptBundle("~/bundles/js/pageRisk", requireJsSettingsForLayout);
            pageRiskScripts.AMDInclude("~/JsApp/Pages/Risk.js");
            io_bundles.Add(pageRiskScripts);

            AMDScriptBundle pageStatusScripts = new AMDScriptBundle("~/bundles/js/pageStatus", requireJsSettingsForLayout);
            pageStatusScripts.AMDInclude("~/JsApp/Pages/Status.js");
            io_bundles.Add(pageStatusScripts);
        }

        private static void RegisterBootstrapLessBundle(BundleCollection io_bundles)
        {
            var styles = new StyleBundle("~/Lib/bootstrap/source/less/bootstrap-less");
            BundleIncludeDotLessFile(styles, "~/Lib/bootstrap/source/less/bootstrap.less");
            io_bundles.Add(styles);
        }

        private static void RegisterKendoBundles(BundleCollection io_bundles)
        {
            var styles = new StyleBundle("~/Lib/kendo/styles/kendo");
            styles
                .Include("~/Lib/kendo/styles/kendo.common-bootstrap.min.css")
                .Include("~/Lib/kendo/styles/kendo.bootstrap.min.css");
            BundleIncludeDotLessFile(styles, "~/JsApp/css/kendo.custom.less");
            io_bundles.Add(styles);
        }

        /// <summary>
        /// With optimizations off, the raw .less file is included without compilation.
        /// </summary>
        private static void BundleIncludeDotLessFile(StyleBundle io_bundle, string in_virtualDotLessFilePath)
        {
            if (BundleTable.EnableOptimizations)
            {
                io_bundle.Include(in_virtualDotLessFilePath, LessTransform.GlobalInstance);
            }
            else
            {
                io_bundle.Include(in_virtualDotLessFilePath);
            }
        }

        public class LessTransform : IItemTransform
        {
            public static readonly LessTransform GlobalInstance = new LessTransform();

            public string Process(string in_includedVirtualPath, string in_text)
            {
                // Relies on HttpContext.Current to turn the virtual path into a disk path.
                string currentFilePath = HttpContext.Current.Server.MapPath(in_includedVirtualPath);

                var parser = new dotless.Core.Parser.Parser();

                var engine = new LessEngine(parser);

                var importer = parser.Importer as Importer;

                importer.FileReader = new FileReader(new ImportedFilePathResolver(currentFilePath));

                string css = engine.TransformToCss(in_text, currentFilePath);

                return css;
            }

            private class ImportedFilePathResolver : IPathResolver
            {
                private string m_currentFileDirectory;

                public ImportedFilePathResolver(string in_currentFilePath)
                {
                    m_currentFileDirectory = Path.GetDirectoryName(in_currentFilePath);
                }

                /// <summary>
                /// Paths starting with '~' are first made application-absolute, paths starting with
                /// '/' are mapped to disk, and other unrooted paths are joined to the importing
                /// file's directory. Importing "variables.less" from kendo.custom.less gives
                /// variables.less in that file's folder on disk; rooted disk paths pass through
                /// unchanged.
                /// </summary>
                public string GetFullPath(string in_filePath)
                {
                    string resolvedPath = in_filePath;

                    if (in_filePath.StartsWith("~"))
                    {
                        resolvedPath = VirtualPathUtility.ToAbsolute(in_filePath);
                    }

                    if (resolvedPath.StartsWith("/"))
                    {
                        resolvedPath = HostingEnvironment.MapPath(resolvedPath);
                    }
                    else if (!Path.IsPathRooted(resolvedPath))
                    {
                        // GetFullPath also collapses '..' segments.
                        resolvedPath = Path.GetFullPath(Path.Combine(m_currentFileDirectory, resolvedPath));
                    }

                    return resolvedPath;
                }
            }
        }
    }

    /// <summary>
    /// A script bundle that, when optimizations are on, pulls in an AMD module together with every
    /// dependency it can locate on disk.
    /// </summary>
    public class AMDScriptBundle : ScriptBundle
    {
        private readonly RequireJSConfig.Settings m_requireJSSettings;

        /// <summary>
        /// Module names RequireJS provides itself; they have no file and are never followed.
        /// </summary>
        private static readonly string[] g_requireInternalModules = new string[] { "require", "exports", "module" };

        /// <summary>
        /// Virtual paths this bundle has already visited; prevents repeated inclusion and ends
        /// recursion on circular dependencies.
        /// </summary>
        private HashSet<string> m_amdIncludedSet = new HashSet<string>();

        public AMDScriptBundle(string in_virtualPath, RequireJSConfig.Settings in_requireJSSettings)
            : base(in_virtualPath)
        {
            m_requireJSSettings = in_requireJSSettings;

            // The bundle does not swap in .min.js files on its own; the recursion does that and
            // renames the module to match.
            this.EnableFileExtensionReplacements = false;
        }

        public virtual void AMDInclude(string in_rootModulePath)
        {
            if (BundleTable.EnableOptimizations)
            {
                // The entry module gets an empty module path, which becomes its name unless its
                // own define call supplies one.
                RecursivelyIncludeAMDDependenciesPlusThis(in_rootModulePath, "");
            }
            else
            {
                Include(in_rootModulePath);
            }
        }

        private void RecursivelyIncludeAMDDependenciesPlusThis(string in_virtualPath, string in_modulePath)
        {
            if (!m_amdIncludedSet.Contains(in_virtualPath))
            {
                // Marked as visited before recursing, so a dependency cycle returns at the check
                // above instead of looping.
                m_amdIncludedSet.Add(in_virtualPath);

                string filePathOnDisk = HttpContext.Current.Server.MapPath(in_virtualPath);

                string fileContents = null;
                try
                {
                    // A file that cannot be read is skipped without an error, together with all of
                    // its dependencies.
                    fileContents = File.ReadAllText(filePathOnDisk);
                }
                catch { }

                if (fileContents != null)
                {
                    AMDEntryPointParser amdEntryPointParser = new AMDEntryPointParser(in_virtualPath, fileContents);

                    // If the file doesn't define its own module path (e.g. using an AMD 'define' directive) then we'll assume that its path is simply the path in the bundle.
                    if (amdEntryPointParser.ModulePath == null)
                    {
                        amdEntryPointParser.ModulePath = in_modulePath;
                    }

                    // The null checks below treat a null lookup as no mapping, and the map for
                    // this module's own path wins over the '*' map. With the configured maps, a
                    // module depending on "backbone.validation" gets
                    // "Util/backbone.validation-extensions", while that extensions module keeps
                    // "backbone.validation" through its own entry.
                    RequireJSConfig.Javascript.StringHash globalMappings = m_requireJSSettings.JSConfig.map["*"];
                    RequireJSConfig.Javascript.StringHash localMappings = m_requireJSSettings.JSConfig.map[amdEntryPointParser.ModulePath];

                    for (int i = 0; i < amdEntryPointParser.ModuleDependencies.Length; ++i)
                    {
                        string originalDependencyModulePath = amdEntryPointParser.ModuleDependencies[i];
                        string mappedDependencyModulePath = (localMappings != null) ? localMappings[originalDependencyModulePath] : null;

                        if (mappedDependencyModulePath == null)
                        {
                            mappedDependencyModulePath = (globalMappings != null) ? globalMappings[originalDependencyModulePath] : null;
                        }

                        // The mapped name is used only to find the file; it is not written back
                        // into the dependency list.
                        string intraDependencyModulePath = (mappedDependencyModulePath != null) ? mappedDependencyModulePath : originalDependencyModulePath;

                        bool mayLoadDependencyFromDisk = true;

                        // Dependencies that are loaded before require.js are assumed not to include 'define' calls themselves and are excluded.
                        // The same goes for the special 'require', 'exports' and 'module' modules.
                        // Since we're parsing the dependencies without expanding the shim config, it's also easiest to exclude any dependencies that have a shim config entry.
                        // Finally, we ignore any dependencies that have a load plugin config, as these will be in specific non-AMD formats such as JSON.
                        if (m_requireJSSettings.BootstrappedModuleNames.Contains(intraDependencyModulePath) ||
                            g_requireInternalModules.Contains(intraDependencyModulePath) ||
                            intraDependencyModulePath.Contains("!"))
                        {
                            mayLoadDependencyFromDisk = false;
                        }
                        else if (m_requireJSSettings.JSConfig.shim[intraDependencyModulePath] != null)
                        {
                            mayLoadDependencyFromDisk = false;
                        }

                        if (mayLoadDependencyFromDisk)
                        {
                            // First tries the whole module name in the paths table.
                            string mappedDependencyPath = m_requireJSSettings.JSConfig.paths[intraDependencyModulePath];

                            // If no path mapping exists for the module path, we should try to resolve module-relative and/or partial module paths, and try resolving the path again by the updated module path.
                            if (mappedDependencyPath == null)
                            {
                                // If the module path is module-relative, we'll convert it to an absolute module path based on the current module's path.
                                // For example, if the current module is 'foo/Bar', and in the 'define' directive for the current module the dependency 'Baz' is referred to as './Baz', then we'd convert the
                                // module path to 'foo/Baz', which we can then map normally later on.
                                if (intraDependencyModulePath.StartsWith("./"))
                                {
                                    string moduleRelativeModulePath = intraDependencyModulePath.Substring(2);
                                    string currentModuleDirectory = ModulePathUtility.GetDirectory(in_modulePath);
                                    intraDependencyModulePath = ModulePathUtility.Combine(currentModuleDirectory, moduleRelativeModulePath);

                                    // Written back so the rewritten declaration names the
                                    // dependency by its resolved module path; the base is the
                                    // module path passed to this call, not a name from the file's
                                    // own define.
                                    amdEntryPointParser.ModuleDependencies[i] = intraDependencyModulePath;
                                }

                                // We'll try to find a path, full or partial, that *does* exist in the mapping, starting with the full module path, and work our way
                                // to just the top-level module name. If we find a partial module path that has a path mapping, we'll combine that path with the remaining module parts to come up with a full
                                // mapped path for the module.
                                string[] intraDependencyModulePathParts = ModulePathUtility.GetModulePathParts(intraDependencyModulePath);
                                // Tries the longest prefix first. For "kendo/kendo.grid", the full
                                // name has no entry, "kendo" maps to "~/Lib/kendo/js/", and
                                // Combine gives "~/Lib/kendo/js/kendo.grid". An empty name has no
                                // parts, so the loop does not run.
                                for (int j = intraDependencyModulePathParts.Length; j > 0; --j)
                                {
                                    string intraDependencyModulePartialPath = String.Join("/", intraDependencyModulePathParts.Take(j));
                                    mappedDependencyPath = m_requireJSSettings.JSConfig.paths[intraDependencyModulePartialPath];
                                    if (mappedDependencyPath != null)
                                    {
                                        mappedDependencyPath = ModulePathUtility.Combine(mappedDependencyPath, String.Join("/", intraDependencyModulePathParts.Skip(j)));
                                        break;
                                    }
                                }

                                // If we were unable to find any path mapping in the config, we'll just use the module path itself.
                                if (mappedDependencyPath == null)
                                {
                                    mappedDependencyPath = intraDependencyModulePath;
                                }
                            }

                            // Module names and paths are kept without an extension, which is added
                            // only here.
                            System.Diagnostics.Trace.Assert(mappedDependencyPath.EndsWith(".js") == false);
                            mappedDependencyPath += ".js";

                            if (mappedDependencyPath[0] != '~')
                            {
                                // Names without '~' are relative to baseUrl, so "Util/Foo.js"
                                // becomes "~/JsApp/Util/Foo.js"; paths starting with '~' are
                                // already application-relative.
                                mappedDependencyPath = ModulePathUtility.Combine(m_requireJSSettings.JSConfig.baseUrl, mappedDependencyPath);
                            }

                            if (BundleTable.EnableOptimizations && !mappedDependencyPath.EndsWith(".min.js"))
                            {
                                string mappedDependencyFilePath = HttpContext.Current.Server.MapPath(mappedDependencyPath);

                                // When a minified sibling exists on disk, it replaces the file and
                                // the dependency is renamed with a ".min" suffix. The same name
                                // goes to the recursive call, so the minified file is declared
                                // under the name its dependent asks for.
                                if (File.Exists(Path.ChangeExtension(mappedDependencyFilePath, ".min.js")))
                                {
                                    mappedDependencyPath = VirtualPathUtility.Combine(VirtualPathUtility.GetDirectory(mappedDependencyPath), Path.GetFileNameWithoutExtension(mappedDependencyPath) + ".min.js");
                                    intraDependencyModulePath = intraDependencyModulePath + ".min";
                                    amdEntryPointParser.ModuleDependencies[i] = intraDependencyModulePath;
                                }
                            }

                            // Depth-first: the dependency and its own dependencies are included
                            // before this file.
                            RecursivelyIncludeAMDDependenciesPlusThis(mappedDependencyPath, intraDependencyModulePath);
                        }
                    }

                    // Included after all of its dependencies, with a transform holding this file's
                    // final module name and dependency list.
                    Include(in_virtualPath, new ModifyAMDDeclarationTransform(amdEntryPointParser.ModulePath, amdEntryPointParser.ModuleDependencies));
                }
            }
        }

        /// <summary>
        /// Applied when the bundle content is produced. It reparses the file text and replaces only
        /// the define or require head and its list, leaving the rest of the script as it was.
        /// </summary>
        private class ModifyAMDDeclarationTransform : IItemTransform
        {
            private readonly string m_newModulePath;
            private readonly string[] m_newModuleDependencies;

            public ModifyAMDDeclarationTransform(string in_newModulePath, string[] in_newModuleDependencies)
            {
                m_newModulePath = in_newModulePath;
                m_newModuleDependencies = in_newModuleDependencies;
            }

            public string Process(string in_includedVirtualPath, string in_input)
            {
                AMDEntryPointParser parser = new AMDEntryPointParser(in_includedVirtualPath, in_input);
                parser.ModulePath = m_newModulePath;
                parser.ModuleDependencies = m_newModuleDependencies;
                string output = parser.GenerateOutputFromCurrentState();
                return output;
            }
        }
    }

    internal static class ModulePathUtility
    {
        private static readonly char[] PathSeparators = new char[] { '\\', '/' };

        /// <summary>
        /// Returns everything before the last slash or backslash, so "foo/Bar" gives "foo".
        /// </summary>
        public static string GetDirectory(string in_modulePath)
        {
            int lastSlashIndex = in_modulePath.LastIndexOfAny(PathSeparators);
            if (lastSlashIndex == -1)
            {
                // A path without a separator has an empty directory; "./Baz" from module "Bar"
                // therefore resolves to "Baz".
                return "";
            }

            return in_modulePath.Remove(lastSlashIndex);
        }

        /// <summary>
        /// Joins with '/'. It returns A when B is empty, and B when A is empty or B starts with a
        /// slash. One trailing slash on A is dropped, so ("~/Lib/kendo/js/", "kendo.grid") gives
        /// "~/Lib/kendo/js/kendo.grid".
        /// </summary>
        public static string Combine(string in_modulePathA, string in_modulePathB)
        {
            if (String.IsNullOrEmpty(in_modulePathB))
            {
                return in_modulePathA;
            }

            if (String.IsNullOrEmpty(in_modulePathA) || HasLeadingSlash(in_modulePathB))
            {
                return in_modulePathB;
            }

            return RemoveTrailingSlash(in_modulePathA) + '/' + in_modulePathB;
        }

        public static string[] GetModulePathParts(string in_modulePath)
        {
            if (String.IsNullOrEmpty(in_modulePath))
            {
                return new string[] { };
            }

            // Splits on both separator kinds, so "a\b/c" gives three parts.
            return in_modulePath.Split(PathSeparators);
        }

        public static bool HasLeadingSlash(string in_modulePath)
        {
            if (String.IsNullOrEmpty(in_modulePath))
            {
                return false;
            }

            bool hasLeadingSlash = PathSeparators.Any((sep) => in_modulePath.StartsWith(sep.ToString()));
            return hasLeadingSlash;
        }

        public static bool HasTrailingSlash(string in_modulePath)
        {
            if (String.IsNullOrEmpty(in_modulePath))
            {
                return false;
            }

            bool hasTrailingSlash = PathSeparators.Any((sep) => in_modulePath.EndsWith(sep.ToString()));
            return hasTrailingSlash;
        }

        public static string RemoveTrailingSlash(string in_modulePath)
        {
            if (HasTrailingSlash(in_modulePath))
            {
                // Removes only one trailing separator.
                return in_modulePath.Remove(in_modulePath.Length - 1);
            }

            return in_modulePath;
        }
    }
}
