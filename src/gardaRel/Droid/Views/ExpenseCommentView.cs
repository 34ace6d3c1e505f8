/*
 * Expense edit screen. Once the view model is set it themes itself, inflates and binds
 * ExpenseView, and offers a save action that commits the view model.
 */
using Android.App;
using Android.Content.PM;
using gardaRel.Droid.Support;
using gardaRel.Shared.ViewModels;

namespace gardaRel.Droid.Views
{
	/// <summary>
	/// Edits one expense; saving hands it to the view model.
	/// </summary>
	[Activity (Label = "ExpenseCommentView", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ExpenseCommentView : MvxSherlockActivity
	{
		public new ExpenseCommentViewModel ViewModel {
			get { return (ExpenseCommentViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);
			// This runs here rather than in OnCreate because the base SetContentView binds the
			// layout to DataContext, which must already hold the view model.
			SetContentView (Resource.Layout.ExpenseView);
			Title = "Spesen";
		}

		public override bool OnCreateOptionsMenu(Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
		{
			SupportMenuInflater.Inflate (Resource.Menu.expense_view_menu, menu);
			return true;
		}

		public override bool OnMenuItemSelected (int featureId, Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.action_save:
				ViewModel.Commit ();
				break;
			}
			// Returns true for every item, so any selection counts as handled, not only save.
			return true;
		}
	}
}
