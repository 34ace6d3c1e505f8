/*
 * Shows the signed-in employee's orders with a text filter and passes menu choices to the view
 * model's navigation, import and logout calls. OnViewModelSet builds the screen and subscribes to
 * the import start and end messages. Their handlers open and close a spinner dialog that is held
 * in _syncProgress. An import started from the menu awaits the view model and shows an error
 * dialog when it returns false or throws. Each resume asks the view model to listen for an order's
 * tag again.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using gardaRel.Droid.Adapters;
using gardaRel.Droid.Support;
using gardaRel.Shared.Messages;
using gardaRel.Shared.ViewModels;

namespace gardaRel.Droid.Views
{
	/// <summary>
	/// The signed-in employee's orders, own orders first; the menu imports data and opens the other
	/// lists, and an order's tag opens it.
	/// </summary>
	[Activity (Label = "OrderView", ScreenOrientation = ScreenOrientation.Portrait)]
	public class OrderView : MvxSherlockActivity
	{
		/// <summary>
		/// Created on the UI thread when an import starts and set back to null when one ends, so a
		/// second end message finds null and does nothing.
		/// </summary>
		private ProgressDialog _syncProgress;
		private MvxSubscriptionToken _syncStartedToken;
		private MvxSubscriptionToken _syncCompleteToken;

		/// <summary>
		/// Narrows the base view model to OrderViewModel; the cast throws if a view model of
		/// another type was set.
		/// </summary>
		public new OrderViewModel ViewModel {
			get { return (OrderViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);
			SetContentView (Resource.Layout.OrderView);
			// Needs CurrentEmployee to be set when the view model is attached, as its Name becomes
			// the screen title.
			Title = ViewModel.CurrentEmployee.Name;

			var list = FindViewById<ListView> (Resource.Id.orderList);
			list.Adapter = new OrderAdapter (this);
			list.EmptyView = FindViewById<TextView> (Resource.Id.empty);
			var filter = FindViewById<EditText> (Resource.Id.orderFilter);
			// Every text change passes the whole current text, not just the change, to
			// ViewModel.Filter.
			filter.AfterTextChanged += (sender, args) => ViewModel.Filter (filter.Text);

			// The tokens live in fields, as the messenger keeps its subscriptions weakly.
			var messenger = Mvx.Resolve<IMvxMessenger> ();
			_syncStartedToken = messenger.Subscribe<SyncStartedMessage> (OnSyncStarted);
			_syncCompleteToken = messenger.Subscribe<SyncCompleteMessage> (OnSyncComplete);
		}

		public override bool OnCreateOptionsMenu(Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
		{
			SupportMenuInflater.Inflate (Resource.Menu.main_menu, menu);
			return true;
		}

		public override bool OnMenuItemSelected (int featureId, Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.action_sync:
				ImportData ();
				break;
			case Resource.Id.action_vehicles:
				ViewModel.DisplayVehicleList ();
				break;
			case Resource.Id.action_worktime:
				ViewModel.DisplayWorkTimeList ();
				break;
			case Resource.Id.action_expenses:
				ViewModel.DisplayExpensesList ();
				break;
			case Resource.Id.action_sent:
				ViewModel.DisplaySentList ();
				break;
			case Resource.Id.action_logout:
				ViewModel.Logout ();
				break;
			}
			// The base handler is not called, and true is returned even for an item this switch
			// does not match.
			return true;
		}

		/// <summary>
		/// A failed import, or one that ends in an error, shows the error dialog.
		/// </summary>
		private async void ImportData()
		{
			bool success;
			try {
				// The async import may return false or throw; both paths lead to the same error
				// dialog below.
				success = await ViewModel.ImportData ();
			} catch (Exception e) {
				// The exception is only traced at error level before it counts as a failed import.
				Mvx.Trace (Cirrious.CrossCore.Platform.MvxTraceLevel.Error, e.ToString ());
				success = false;
			}

			if (!success) {
				// The dialog is built through RunOnUiThread, like the other dialogs in this class,
				// so it is made on the UI thread wherever the continuation resumes.
				RunOnUiThread (delegate() {
					var builder = new AlertDialog.Builder (this);
					builder.SetTitle ("Fehler");
					builder.SetMessage ("Die Daten konnten nicht importiert werden.");
					builder.SetPositiveButton ("Ok", (sender, args) => {});
					builder.Show ();
				});
			}
		}

		private void OnSyncStarted(SyncStartedMessage obj)
		{
			RunOnUiThread (delegate() {
				_syncProgress = new ProgressDialog (this);
				_syncProgress.SetProgressStyle (ProgressDialogStyle.Spinner);
				_syncProgress.SetTitle ("Import...");
				_syncProgress.SetMessage ("Die Daten werden geladen. Bitte warten...");
				// Not cancelable, so the user cannot close it; only the end message dismisses it.
				_syncProgress.SetCancelable (false);
				_syncProgress.Show ();
			});
		}

		private void OnSyncComplete(SyncCompleteMessage obj)
		{
			RunOnUiThread (delegate() {
				if (_syncProgress != null) {
					_syncProgress.Dismiss ();
					_syncProgress = null;
				}
			});
		}

		protected override void OnResume()
		{
			base.OnResume ();

			// Listen for the tag of an order
			ViewModel.ScanForNfc ();
		}
	}
}
