/*
 * Registers the MvvmCross Network plugin loader so setup loads it on Android.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Network;

namespace gardaRel.Droid.Bootstrap
{
    public class NetworkPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Network.PluginLoader>
    {
    }
}
