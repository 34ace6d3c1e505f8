/*
 * Registers the MvvmCross File plugin loader so setup loads it on Android.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.File;

namespace gardaRel.Droid.Bootstrap
{
    public class FilePluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.File.PluginLoader>
    {
    }
}
