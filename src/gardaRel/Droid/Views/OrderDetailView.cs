/*
 * Shows the details of the current order and reacts to order state changes and refused stop
 * requests sent over the MvvmCross messenger. The action menu appears only while the order is
 * active, and its items close the order or open the delivery note. Subscriptions are made on the
 * first resume and kept across pauses until OnDestroy removes them.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.Views;
using gardaRel.Droid.Support;
using gardaRel.Shared.ViewModels;
using Cirrious.MvvmCross.Droid.Views;
using Android.Content.PM;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using gardaRel.Shared.Messages;

namespace gardaRel.Droid.Views
{
	[Activity (Label = "OrderDetailView", ScreenOrientation = ScreenOrientation.Portrait)]			
	public partial class OrderDetailView : MvxSherlockActivity
	{
		private IMvxMessenger _messenger;

		/// <summary>
		/// Tokens stay non-null while subscribed. The null checks in OnResume stop a second
		/// subscription on later resumes.
		/// </summary>
		private MvxSubscriptionToken _orderStateToken;
		private MvxSubscriptionToken _orderStopDeniedToken;

		public new OrderDetailViewModel ViewModel {
			get { return (OrderDetailViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);


			SetContentView (Resource.Layout.OrderDetailView);
			_messenger = Mvx.Resolve<IMvxMessenger> ();
			Title = ViewModel.CurrentOrder.ShortText;
		}

		public override bool OnCreateOptionsMenu(Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
		{
			// An inactive order gets an empty menu, so neither closing the order nor opening the
			// delivery note can be started from here.
			if (ViewModel.IsActive ()) {
				SupportMenuInflater.Inflate (Resource.Menu.task_article_list, menu);
			}
			return true;
		}

		public override bool OnMenuItemSelected (int featureId, IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.menu_article_add:
				// Closing can be refused. A refusal delivered as OrderStopDeniedMessage is shown
				// by OnOrderStopDenied.
				ViewModel.CloseOrder ();
				break;
			case Resource.Id.expense_menu_edit:
				ViewModel.DisplayDeliveryNote ();
				break;
			}

			return true;
		}

		protected override void OnResume()
		{
			base.OnResume ();

			if (_orderStateToken == null) {
				_orderStateToken = _messenger.Subscribe<OrderStateChangedMessage> (OnOrderStateChanged);
			}

			if (_orderStopDeniedToken == null) {
				_orderStopDeniedToken = _messenger.Subscribe<OrderStopDeniedMessage> (OnOrderStopDenied);
			}
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();

			_messenger.Unsubscribe<OrderStateChangedMessage> (_orderStateToken);
			_orderStateToken = null;

			_messenger.Unsubscribe<OrderStopDeniedMessage> (_orderStopDeniedToken);
			_orderStopDeniedToken = null;
		}

		private void OnOrderStopDenied(OrderStopDeniedMessage obj)
		{
			// Messenger callbacks may arrive off the UI thread, so the dialog is built through
			// RunOnUiThread.
			RunOnUiThread (delegate() {
				var builder = new AlertDialog.Builder (this);
				builder.SetTitle ("Fehler");
				builder.SetMessage ("Konnte den Auftrag nicht beenden. Es sind noch nicht alle benötigten Checklisten abgeschlossen.");
				builder.SetPositiveButton ("Ok", (sender, args) => {});
				builder.Show();
			});
		}
	}
}
