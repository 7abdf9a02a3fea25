// Stand-in for Ninject.Web.Common (Bootstrapper and its HTTP modules).
using System;
using System.Web;

namespace Ninject.Web.Common
{
    /// <summary>
    /// Holds the application's kernel from Initialize until ShutDown.
    /// </summary>
    public class Bootstrapper
    {
        static IKernel s_kernel;

        public IKernel Kernel => s_kernel;

        public void Initialize(Func<IKernel> in_createKernel)
        {
            s_kernel = in_createKernel();
        }

        public void ShutDown()
        {
            s_kernel?.Dispose();
            s_kernel = null;
        }
    }

    /// <summary>
    /// Initialises every IHttpModule the kernel binds for each HttpApplication.
    /// </summary>
    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication in_application)
        {
            foreach (IHttpModule module in new Bootstrapper().Kernel.GetAll(typeof(IHttpModule))) module.Init(in_application);
        }

        public void Dispose() { }
    }

    /// <summary>
    /// Ends the objects of one request; nothing here is bound per request, so it has nothing to end.
    /// </summary>
    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication in_application) { }
        public void Dispose() { }
    }

    /// <summary>
    /// Bound to IHttpModule so that the kernel takes part in each HttpApplication's set-up.
    /// </summary>
    public class HttpApplicationInitializationHttpModule : IHttpModule
    {
        public void Init(HttpApplication in_application) { }
        public void Dispose() { }
    }
}
