/*
 * Activity that shows one checklist's entries in a list titled with the checklist's name.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using gardaRel.Droid.Support;
using gardaRel.Shared.ViewModels;
using Android.Content.PM;

namespace gardaRel.Droid.Views
{
	[Activity (Label = "CheckListView", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class CheckListView : MvxSherlockActivity
	{
		public new CheckListViewModel ViewModel {
			get { return (CheckListViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);

			SetContentView (Resource.Layout.CheckListView);
			var list = FindViewById<ListView> (Resource.Id.listView);
			var emptyView = FindViewById<TextView> (Resource.Id.emptyView);
			// Android shows this text view instead of the list whenever the list's adapter has no
			// rows.
			list.EmptyView = emptyView;
			Title = ViewModel.List.Name;
		}
	}
}
