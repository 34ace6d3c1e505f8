using Android.App;
using Android.Content.PM;
using gardaRel.Droid.Support;
using gardaRel.Shared.ViewModels;

namespace gardaRel.Droid.Views
{
	/// <summary>
	/// The five kinds of work time; a tap starts one, the running kind shows its start.
	/// </summary>
	[Activity (Label = "WorkTimeView", ScreenOrientation = ScreenOrientation.Portrait)]
	public class WorkTimeView : MvxSherlockActivity
	{
		public new WorkTimeViewModel ViewModel {
			get { return (WorkTimeViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);
			SetContentView (Resource.Layout.WorkTimeView);
			Title = "Arbeitszeit";
		}
	}
}
