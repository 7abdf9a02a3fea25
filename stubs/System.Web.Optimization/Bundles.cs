// Stand-in for System.Web.Optimization: bundles of script or style files, each served at its virtual path as the files' text, one after the other, each through its item transforms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;

[assembly: PreApplicationStartMethod(typeof(System.Web.Optimization.BundleModule), "Start")]

namespace System.Web.Optimization
{
    public interface IItemTransform
    {
        string Process(string includedVirtualPath, string input);
    }

    public class Bundle
    {
        readonly List<KeyValuePair<string, IItemTransform[]>> m_items = new List<KeyValuePair<string, IItemTransform[]>>();

        internal readonly string m_virtualPath;
        internal readonly string m_contentType;

        /// <summary>
        /// With optimizations on, "x.js" is served as "x.min.js" where that file exists.
        /// </summary>
        public bool EnableFileExtensionReplacements { get; set; } = true;

        public Bundle(string virtualPath, string contentType)
        {
            m_virtualPath = virtualPath;
            m_contentType = contentType;
        }

        public virtual Bundle Include(params string[] virtualPaths)
        {
            foreach (var virtualPath in virtualPaths) Include(virtualPath, new IItemTransform[0]);
            return this;
        }

        public virtual Bundle Include(string virtualPath, params IItemTransform[] transforms)
        {
            m_items.Add(new KeyValuePair<string, IItemTransform[]>(virtualPath, transforms));
            return this;
        }

        /// <summary>
        /// "{version}" in a file name matches a dotted version number; a file that is not there is left out.
        /// </summary>
        public string GenerateContent()
        {
            var parts = new List<string>();
            foreach (var item in m_items)
            {
                string directory = VirtualPathUtility.GetDirectory(item.Key), pattern = VirtualPathUtility.GetFileName(item.Key);
                string folder = HostingEnvironment.MapPath(directory);
                if (!Directory.Exists(folder)) continue;
                // Only "{version}" is a pattern here, and a "*" is escaped so it matches itself,
                // whereas the library also takes "*" wildcards in a file name.
                var regex = new Regex("^" + Regex.Escape(pattern).Replace(@"\{version}", @"\d+(\.\d+)*") + "$", RegexOptions.IgnoreCase);
                foreach (var file in Directory.GetFiles(folder).Where(f => regex.IsMatch(IO.Path.GetFileName(f))).OrderBy(f => f))
                {
                    string minified = IO.Path.ChangeExtension(file, ".min" + IO.Path.GetExtension(file));
                    string chosen = EnableFileExtensionReplacements && BundleTable.EnableOptimizations && !file.Contains(".min.") && File.Exists(minified) ? minified : file;
                    string virtualPath = directory + IO.Path.GetFileName(chosen);
                    parts.Add(item.Value.Aggregate(File.ReadAllText(chosen), (text, transform) => transform.Process(virtualPath, text)));
                }
            }
            // The files are joined as read, with no minifying, unlike the library's ScriptBundle
            // and StyleBundle, which minify with optimizations on.
            return string.Join("\n", parts);
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath, "text/javascript") { }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath, "text/css") { }
    }

    public class BundleCollection
    {
        readonly Dictionary<string, Bundle> m_bundles = new Dictionary<string, Bundle>(StringComparer.OrdinalIgnoreCase);

        public void Add(Bundle bundle)
        {
            lock (m_bundles) m_bundles[bundle.m_virtualPath] = bundle;
        }

        public Bundle GetBundleFor(string virtualPath)
        {
            Bundle bundle;
            lock (m_bundles) return m_bundles.TryGetValue(virtualPath, out bundle) ? bundle : null;
        }
    }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();
        /// <summary>
        /// This defaults to false here, while the library's default follows the application's debug
        /// setting.
        /// </summary>
        public static bool EnableOptimizations { get; set; }
    }

    /// <summary>
    /// Answers a request for a bundle's path with the bundle's content.
    /// </summary>
    public class BundleModule : IHttpModule
    {
        public static void Start() => HttpApplication.RegisterModule(typeof(BundleModule));

        public void Init(HttpApplication application)
        {
            application.BeginRequest += (sender, e) =>
            {
                var context = ((HttpApplication)sender).Context;
                var bundle = BundleTable.Bundles.GetBundleFor(context.Request.AppRelativeCurrentExecutionFilePath);
                if (bundle == null) return;
                context.Response.ContentType = bundle.m_contentType;
                context.Response.Write(bundle.GenerateContent());
                ((HttpApplication)sender).CompleteRequest();
            };
        }

        public void Dispose() { }
    }
}
