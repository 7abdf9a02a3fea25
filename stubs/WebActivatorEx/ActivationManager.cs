// Stand-in for WebActivatorEx: runs the methods its assembly attributes name, before start, after start and at shut-down.
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;

[assembly: PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    public abstract class BaseActivationMethodAttribute : Attribute
    {
        readonly Type m_type;
        readonly string m_methodName;

        protected BaseActivationMethodAttribute(Type in_type, string in_methodName)
        {
            m_type = in_type;
            m_methodName = in_methodName;
        }

        public void InvokeMethod()
        {
            m_type.GetMethod(m_methodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : BaseActivationMethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type in_type, string in_methodName) : base(in_type, in_methodName) { }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PostApplicationStartMethodAttribute : BaseActivationMethodAttribute
    {
        public PostApplicationStartMethodAttribute(Type in_type, string in_methodName) : base(in_type, in_methodName) { }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : BaseActivationMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type in_type, string in_methodName) : base(in_type, in_methodName) { }
    }

    /// <summary>
    /// ASP.NET calls Run before the application starts; the post-start methods run when the first
    /// HttpApplication is set up (after Application_Start), the shut-down methods when the last one is disposed.
    /// </summary>
    public static class ActivationManager
    {
        static readonly object s_lock = new object();
        static bool s_started;
        static int s_applications;

        public static void Run()
        {
            InvokeMethods<PreApplicationStartMethodAttribute>();
            HttpApplication.RegisterModule(typeof(StartMethodCallingModule));
        }

        static void InvokeMethods<T>() where T : BaseActivationMethodAttribute
        {
            // Attributes run in the order reflection returns them across the referenced
            // assemblies. WebActivatorEx sorts them by an Order property, which these attributes
            // lack.
            foreach (var attribute in BuildManager.GetReferencedAssemblies().Cast<Assembly>().SelectMany(a => a.GetCustomAttributes(typeof(T), false)))
                ((T)attribute).InvokeMethod();
        }

        class StartMethodCallingModule : IHttpModule
        {
            public void Init(HttpApplication in_application)
            {
                lock (s_lock)
                {
                    if (!s_started) InvokeMethods<PostApplicationStartMethodAttribute>();
                    s_started = true;
                    ++s_applications;
                }
            }

            public void Dispose()
            {
                lock (s_lock)
                    if (--s_applications == 0) InvokeMethods<ApplicationShutdownMethodAttribute>();
            }
        }
    }
}
