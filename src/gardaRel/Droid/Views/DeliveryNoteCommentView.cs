/*
 * Activity for editing delivery note details; its save menu item commits the changes through
 * DeliveryNoteCommentViewModel.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using gardaRel.Shared.ViewModels;
using gardaRel.Droid.Support;
using Android.Content.PM;

namespace gardaRel.Droid.Views
{
	[Activity (Label = "DeliveryNoteCommentView", ScreenOrientation = ScreenOrientation.Portrait)]
	public class DeliveryNoteCommentView : MvxSherlockActivity
	{
		new public DeliveryNoteCommentViewModel ViewModel {
			get { 
				return (DeliveryNoteCommentViewModel)base.ViewModel; 
			}
			set { 
				base.ViewModel = value; 
			}
		}

		/// <summary>
		/// The theme and layout are set here in OnCreate, after the base setup, rather than in
		/// OnViewModelSet.
		/// </summary>
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);

			SetContentView (Resource.Layout.DeliveryNoteCommentView);
			Title = "Details";


		}

		public override bool OnCreateOptionsMenu (Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
		{
			// The base menu is built first, and then the save item is added to the same menu.
			base.OnCreateOptionsMenu (menu);
			SupportMenuInflater.Inflate (Resource.Menu.menu_deliverynote_details, menu);
			return true;
		}

		public override bool OnMenuItemSelected (int featureId, Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.menu_deliverynote_save:
				ViewModel.Commit ();
				break;
			}
			// Every item is reported as handled, including ones the switch doesn't match.
			return true;
		}
	}
}
