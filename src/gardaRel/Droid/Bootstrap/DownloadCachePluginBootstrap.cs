/*
 * Registers the MvvmCross DownloadCache plugin loader so setup loads it on Android.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.DownloadCache;

namespace gardaRel.Droid.Bootstrap
{
    public class DownloadCachePluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.DownloadCache.PluginLoader>
    {
    }
}
