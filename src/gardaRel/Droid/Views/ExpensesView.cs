/*
 * Shows the expense list for an ExpenseViewModel: the layout's empty text appears while the list
 * has no rows, the add menu item opens the article list and the finish item asks the view model to
 * finish the bookings.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using gardaRel.Droid.Adapters;
using gardaRel.Droid.Support;
using gardaRel.Shared.ViewModels;
using Android.Content.PM;

namespace gardaRel.Droid.Views
{
	/// <summary>
	/// Lists the recorded expenses; the add menu opens the article list, finish submits them.
	/// </summary>
	[Activity (Label = "ExpensesView", ScreenOrientation = ScreenOrientation.Portrait)]
	class ExpensesView : MvxSherlockActivity
	{
		/// <summary>
		/// Hides the base property with a typed cast, which throws if the bound view model is not
		/// an ExpenseViewModel.
		/// </summary>
		public new ExpenseViewModel ViewModel {
			get { return (ExpenseViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);
			SetContentView (Resource.Layout.ExpenseListView);
			Title = "Spesen";

			var list = FindViewById<ListView> (Resource.Id.listView);
			var empty = FindViewById<TextView> (Resource.Id.emptyView);
			// The ListView shows this text view in place of the list whenever the adapter has no
			// items.
			list.EmptyView = empty;
			list.Adapter = new ExpenseAdapter (this);
		}

		public override bool OnCreateOptionsMenu(Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
		{
			SupportMenuInflater.Inflate (Resource.Menu.expense, menu);
			return true;
		}

		public override bool OnMenuItemSelected (int featureId, IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.menu_expense_add:
				ViewModel.ShowArticleList ();
				break;
			case Resource.Id.action_finish:
				ViewModel.FinishBookings ();
				break;
			}
			// Returning true marks every selection as handled, including ids not matched above, so
			// the base handler never runs.
			return true;
		}
	}
}
