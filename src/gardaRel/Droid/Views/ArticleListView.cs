/*
 * Activity that lists articles with multiple selection and hands the chosen ones to
 * ArticleListViewModel when the add menu item is tapped.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using gardaRel.Shared.ViewModels;
using gardaRel.Droid.Support;
using System.Linq;
using Android.Content.PM;

namespace gardaRel.Droid.Views
{
	[Activity (Label = "ArticleListView", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ArticleListView : MvxSherlockActivity
	{
		public new ArticleListViewModel ViewModel {
			get { return (ArticleListViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);
			SetContentView(Resource.Layout.ArticleListView);

			Title = "Artikelliste";

			var list = FindViewById<ListView> (Resource.Id.listView);
			// Multiple choice mode lets several rows stay checked at once, and the add action
			// below reads those rows.
			list.ChoiceMode = ChoiceMode.Multiple;

			var empty = FindViewById<TextView> (Resource.Id.emptyView);
			list.EmptyView = empty;
		}

		public override bool OnCreateOptionsMenu(Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
		{
			SupportMenuInflater.Inflate (Resource.Menu.task_article_list, menu);
			return true;
		}

		public override bool OnMenuItemSelected(int featureId, IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.menu_article_add:
				var list = this.FindViewById<ListView> (Resource.Id.listView);
				// Collects the adapter ids of all checked rows and narrows each long id to int for
				// the view model. With nothing checked, an empty list is passed.
				var checkedIds = list.GetCheckItemIds ().Select (id => (int)id).ToList ();
				ViewModel.AddArticles (checkedIds);
				break;
			}
			// Reports every item as handled, including ones the switch doesn't match.
			return true;
		}
	}
}
