/*
 * Configures the MvvmCross Android platform layer and defines the launcher splash activity. Setup
 * is driven by the MvvmCross bootstrap. It adds converter assemblies and registers the app's
 * Android services and NFC types in the Mvx container during primary initialization. It also
 * supplies the App, a debug trace, a RadioGroup binding and a JSON navigation serializer.
 * SplashScreen is the launcher activity that shows the splash layout while setup runs and prints
 * the installed package's version name on it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Net;
using Android.Graphics;
using Android.Provider;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Converters;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.ExtensionMethods;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

using gardaRel.Droid.Bindings;
using gardaRel.Droid.Support;
using gardaRel.Droid.Adapters;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Services;
using gardaRel.Shared.ViewModels;
using gardaRel.Shared;

namespace gardaRel.Droid
{
    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext)
            : base(applicationContext)
        {
        }

        /// <summary>
        /// Extends the base list so that bindings can name value converters from these assemblies.
        /// The list returned by the base getter is changed in place and returned.
        /// </summary>
        protected override List<Assembly> ValueConverterAssemblies
        {
            get
            {
                var list = base.ValueConverterAssemblies;
                list.Add(typeof(gardaRel.Droid.Converters.ActiveImageConverter).Assembly);
                list.Add(typeof(gardaRel.Shared.Converters.TimeToHoursConverter).Assembly);
                list.Add(typeof(gardaRel.Droid.Converters.DeliveryNoteNumberConverter).Assembly);
                return list;
            }
        }

        public override void InitializePrimary()
        {
            base.InitializePrimary();

            // Each service is registered as one instance created here, so every resolve returns
            // the same object for the rest of the app's life.
            Mvx.RegisterSingleton<IAuthorizationService>(new Services.DroidAuthorization());
            Mvx.RegisterSingleton<ILoginService>(new Services.DroidLogin());
            Mvx.RegisterSingleton<IWebService>(new Services.DroidWebService());
            Mvx.RegisterSingleton<ILocationConnectionService>(new Services.LocationConnectionService());

            // Register classes for the NFC reading
            Mvx.RegisterType<ValbeVio.MvxPlugins.NFC.IWatcher, ValbeVio.MvxPlugins.NFC.Droid.ReadWatcher>();
            // Unlike the singletons above, these NFC entries are type registrations, so the
            // container builds a new instance on each resolve.
            Mvx.RegisterType<ValbeVio.MvxPlugins.NFC.IReadTask, ValbeVio.MvxPlugins.NFC.Droid.ReadTask>();
			Mvx.RegisterType<ValbeVio.MvxPlugins.NFC.IWriteTask, ValbeVio.MvxPlugins.NFC.Droid.MvxNFCWriteTask>();
        }

	    protected override IMvxApplication CreateApp()
	    {
		    // Supplies the App instance that MvvmCross starts once platform setup is done.
		    return new App();
	    }

        protected override Cirrious.CrossCore.Platform.IMvxTrace CreateDebugTrace()
        {
            return new DebugTrace();
        }

        protected override void FillTargetFactories(Cirrious.MvvmCross.Binding.Bindings.Target.Construction.IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);

            // Lets layouts bind a RadioGroup's "SelectedIndex" property. The factory wraps each
            // RadioGroup target in an MvxRadioGroupSelectedIndexBinding.
            registry.RegisterFactory(new Cirrious.MvvmCross.Binding.Bindings.Target.Construction.MvxCustomBindingFactory<RadioGroup>(
                "SelectedIndex",
                (rg) => new MvxRadioGroupSelectedIndexBinding(rg)));
        }

        protected override Cirrious.MvvmCross.ViewModels.IMvxNavigationSerializer CreateNavigationSerializer()
        {
            // The JSON plugin is loaded before the serializer is created, because
            // MvxJsonNavigationSerializer relies on the JSON converter that the plugin registers
            // to pack navigation parameters.
            Cirrious.MvvmCross.Plugins.Json.PluginLoader.Instance.EnsureLoaded();

            return new Cirrious.MvvmCross.ViewModels.MvxJsonNavigationSerializer();
        }
    }

    [Activity(Label = "gardaRel",
	    MainLauncher = true,
        Icon = "@drawable/appicon",
        Theme = "@style/Theme.Splash",
        NoHistory = true, //so we don't show the launch screen when we come back from home
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen() : base(Resource.Layout.splashscreen) { }

	    /// <summary>
	    /// After the base splash setup, reads the installed package's version name and shows it in
	    /// the app_version text view. Flags of 0 ask GetPackageInfo for the basic package fields
	    /// only.
	    /// </summary>
	    protected override void OnCreate(Bundle bundle)
	    {
		    base.OnCreate(bundle);

		    Context context = ApplicationContext;
		    TextView textView = (TextView) FindViewById(Resource.Id.app_version);
		    textView.Text = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
	    }
    }
}
