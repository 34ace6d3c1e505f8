/*
 * Hooks the community SQLite plugin's loader into MvvmCross startup through a bootstrap action.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace gardaRel.Shared.Bootstrap
{
    public class SqlitePluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
