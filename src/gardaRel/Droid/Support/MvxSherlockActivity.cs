using Android.Content;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using ValbeVio.MvxPlugins.NFC;
using ValbeVio.MvxPlugins.NFC.Droid;
using Xamarin.ActionbarSherlockBinding.App;

namespace gardaRel.Droid.Support
{
	/// <summary>
	/// The app's base activity: a SherlockActivity that loads its view model through MvvmCross,
	/// binds its layout to it, and lets NFC tags reach the app while it is in front.
	/// </summary>
	public class MvxSherlockActivity : SherlockActivity, IMvxAndroidView, IMvxBindingContextOwner
	{
		private IWatcher _watcher;

		public object DataContext { get; set; }

		public IMvxViewModel ViewModel
		{
			get { return (IMvxViewModel)DataContext; }
			set
			{
				DataContext = value;
				OnViewModelSet();
			}
		}

		protected virtual void OnViewModelSet()
		{
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			this.OnViewCreate();
		}

		public override void SetContentView(int layoutResID)
		{
			base.SetContentView(layoutResID);
			MvxPathBinding.BindViews(ContentViews, DataContext);
		}

		protected override void OnResume()
		{
			base.OnResume();
			_watcher = Mvx.Resolve<IWatcher>();
			_watcher.Start();
		}

		protected override void OnPause()
		{
			base.OnPause();
			_watcher.Stop();
		}

		protected override void OnNewIntent(Intent intent)
		{
			base.OnNewIntent(intent);
			((ReadWatcher)_watcher).OnNewIntent(intent);
		}
	}
}
