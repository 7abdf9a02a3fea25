/*
 * Hooks application start-up and shutdown through WebActivatorEx: PreStart runs before the
 * application starts, PostStart after it, and Stop at shutdown. PreStart checks the native DLL
 * directory, adds a trace listener, registers the Ninject HTTP modules, builds the kernel through
 * the bootstrapper and then maps the SignalR connection route. Building the kernel runs
 * CreateKernel, which publishes the kernel through the static Kernel property. Through
 * RegisterServices it also binds the database and bridge services and points SignalR's resolver
 * and settings at the kernel. PostStart creates the credentials database only when the settings
 * mark the site as initialized.
 */
using System;
using System.Linq;
using System.Net.Http;
using Microsoft.AspNet.SignalR;
using Microsoft.Web.Infrastructure.DynamicModuleHelper;
using Ninject;
using Ninject.Web.Common;
using OZWebClient.Comm;
using OZWebClient.Impl;
using OZAccessControlDatabase;
using OZCredentials;
using OZPostgresUtil;
using System.Web;
using System.Web.Routing;
using System.Web.Optimization;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(OZWebClient.App_Start.AppInitialize), "PreStart")]
[assembly: WebActivatorEx.PostApplicationStartMethod(typeof(OZWebClient.App_Start.AppInitialize), "PostStart")]
[assembly: WebActivatorEx.ApplicationShutdownMethod(typeof(OZWebClient.App_Start.AppInitialize), "Stop")]

namespace OZWebClient.App_Start
{
    public static class AppInitialize
    {
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();

        public static StandardKernel Kernel { get; private set; }

        public static void PreStart()
        {
            string nativeDllDirectory = Settings.NativeDllDirectory;
            // Failing here stops start-up before any native library is loaded; the message reports
            // the environment variable's current value.
            if (!System.IO.Directory.Exists(nativeDllDirectory))
            {
                throw new ArgumentException("Native DLL directory '" + nativeDllDirectory + "' not found. Environment variable OZ_WORKING_DIR must be set to a valid Bridge Instance directory.\r\n\r\n" +
                                            "Currently OZ_WORKING_DIR = '" + Environment.GetEnvironmentVariable("OZ_WORKING_DIR") + "'");
            }

            // Passes the directory to SetDllDirectory, which adds it to the search path Windows
            // uses for native DLL loads made after this call.
            Kernel32.SetDllDirectory(nativeDllDirectory);

            System.Diagnostics.Trace.Listeners.Add(new Logging.TimedTextWriterTraceListener(System.IO.Path.Combine(Settings.WorkingDirectory, "logs", "WebStatusClient")));

            // Load Ninject extensions
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            // Runs CreateKernel, so Kernel, the service bindings and the SignalR resolver all
            // exist before the connection route is mapped below.
            bootstrapper.Initialize(CreateKernel);

            // SignalR
            RouteTable.Routes.MapConnection<Comm.ProtocolContextPersistentConnection>("protocolcontext", "/pc/protocolcontext");
        }

        public static void PostStart()
        {
            var settings = Settings.LoadWebClientSettings();
            if (settings.SiteHasBeenInitialized)
            {
                WebClientDatabaseSetup.CreateDatabaseIfNotExist(settings.CredentialsDatabaseSettings.ConnectionString);
            }
        }

        public static void Stop()
        {
            bootstrapper.ShutDown();
        }

        private static IKernel CreateKernel()
        {
            Kernel = new StandardKernel();
            Kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
            Kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

            RegisterServices(Kernel);

            return Kernel;
        }

        private static void RegisterServices(IKernel kernel)
        {
            var clientSettings = Settings.LoadWebClientSettings();

            // The singleton bindings receive their constructor arguments by parameter name, so
            // renaming those constructor parameters breaks resolution.
            kernel.Bind<OZCredentialsInterface>().To<OZCredentialsInterface>().InSingletonScope()
                .WithConstructorArgument("in_connectionString", clientSettings.CredentialsDatabaseSettings.ConnectionString);
            // Both databases use the credentials connection string; the access-control one differs
            // only by the appended schema setting.
            kernel.Bind<OZAccessControlDatabaseInterface>().To<OZAccessControlDatabaseInterface>().InSingletonScope()
                .WithConstructorArgument("in_databaseInstance", new DatabaseInstance(clientSettings.CredentialsDatabaseSettings.ConnectionString + ";Initial Schema=oz_web_client"));
            // One singleton serves both IBridgeCommService and BridgeConnectionContext;
            // placeholders in the network config filename are replaced before it is passed.
            kernel.Bind<IBridgeCommService, BridgeConnectionContext>().To<BridgeConnectionContext>().InSingletonScope()
                .WithConstructorArgument("in_networkConfigFilename", Settings.ReplacePlaceholders(clientSettings.BridgeConnectionSettings.NetworkConfigFilename))
                .WithConstructorArgument("in_routerId", clientSettings.BridgeConnectionSettings.RouterId);

            GlobalHost.DependencyResolver = new SignalRNinjectDependencyResolver(kernel);
            // SignalR rejects disconnect timeouts under six seconds, so smaller settings are
            // raised: a setting of 2 gives 6.
            double disconnectTimeoutSeconds = Math.Max(6, clientSettings.ClientServerSharedSettings.UIDisconnectTimeoutSeconds);
            GlobalHost.Configuration.DisconnectTimeout = TimeSpan.FromSeconds(disconnectTimeoutSeconds);
            // The buffer size has a floor of 100 messages: a setting of 40 gives 100, and 250
            // stays 250.
            GlobalHost.Configuration.DefaultMessageBufferSize = Math.Max(100, clientSettings.ClientServerSharedSettings.UIMessageBufferSizeInMessages);
        }
    }
}
