/*
 * Activity for a sent order that reuses the order detail layout, titled with the order's short
 * text, with no menu and no messenger subscriptions.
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

namespace gardaRel.Droid.Views
{
	[Activity (Label = "SentDetailView", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class SentDetailView : MvxSherlockActivity
	{
		public new SentDetailViewModel ViewModel {
			get { return (SentDetailViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);

			// Shares the OrderDetailView layout, whose bindings here resolve against
			// SentDetailViewModel.
			SetContentView (Resource.Layout.OrderDetailView);
			Title = ViewModel.CurrentOrder.ShortText;
		}
	}
}
