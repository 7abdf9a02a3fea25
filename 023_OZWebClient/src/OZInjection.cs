/*
 * Gives code outside constructor injection a static way to resolve services from the kernel
 * AppInitialize creates; Kernel is null until that kernel exists.
 */
using Ninject;
using Ninject.Parameters;
using OZWebClient.App_Start;

namespace OZWebClient
{
    public static class OZInjection
    {
        public static StandardKernel Kernel
        {
            get { return AppInitialize.Kernel; }
        }

        public static T Get<T>(params IParameter[] parameters)
        {
            return Kernel.Get<T>(parameters);
        }
    }
}
