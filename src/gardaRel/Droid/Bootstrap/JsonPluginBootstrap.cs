/*
 * Registers the MvvmCross Json plugin loader so setup loads it on Android.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Json;

namespace gardaRel.Droid.Bootstrap
{
    public class JsonPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Json.PluginLoader>
    {
    }
}
