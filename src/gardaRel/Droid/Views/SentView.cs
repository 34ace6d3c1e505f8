/*
 * Shows the sent orders under a fixed title. The menu holds the resend item only while the view
 * model allows a resend, and choosing that item calls ResendData.
 */
using Android.App;
using Android.Content.PM;
using gardaRel.Droid.Support;
using gardaRel.Shared.ViewModels;

namespace gardaRel.Droid.Views
{
	/// <summary>
	/// Completed orders with their sent state; the menu resends while there is something to resend.
	/// </summary>
	[Activity (Label = "SentView", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SentView : MvxSherlockActivity
	{
		public new SentViewModel ViewModel {
			get { return (SentViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);
			SetContentView (Resource.Layout.SentView);
			Title = "Gesendet";
		}

		public override bool OnCreateOptionsMenu(Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
		{
			// CanResend is read only when the menu is built, so the menu changes only after it is
			// built again.
			if (ViewModel.CanResend) {
				SupportMenuInflater.Inflate (Resource.Menu.sent_menu, menu);
			}
			return true;
		}

		public override bool OnMenuItemSelected (int featureId, Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.action_sync:
				ViewModel.ResendData ();
				break;
			}
			return true;
		}
	}
}
