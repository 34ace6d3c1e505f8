/*
 * Sets up the shared MvvmCross application. LoadPlugins loads the messenger, network and download
 * cache plugins. Initialize registers the login screen as the app start, creates the database
 * schema, then registers the sync and time services as singletons.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Plugins.Network;
using gardaRel.Shared.Services;
using gardaRel.Shared.ViewModels;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.DownloadCache;
using gardaRel.Shared.Database;

namespace gardaRel.Shared
{
    public class App
        : MvxApplication
    {
        public override void Initialize()
        {
            // register the appstart object
            Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<LoginViewModel>());
            // The schema is created on a connection to SharedConstants.DbName, the same file the
            // view models open later.
            DatabaseSchema.Create(Mvx.Resolve<ISQLiteConnectionFactory>().Create(SharedConstants.DbName));
            Mvx.RegisterSingleton<ISyncService>(new SyncService());
            Mvx.RegisterSingleton<ITimeService>(new TimeService());
        }

        public override void LoadPlugins(IMvxPluginManager pluginManager)
        {
            base.LoadPlugins(pluginManager);
            pluginManager.EnsurePluginLoaded<Cirrious.MvvmCross.Plugins.Messenger.PluginLoader>();
            pluginManager.EnsurePluginLoaded<Cirrious.MvvmCross.Plugins.Network.PluginLoader>();
            pluginManager.EnsurePluginLoaded<Cirrious.MvvmCross.Plugins.DownloadCache.PluginLoader>();
        }
    }
}
