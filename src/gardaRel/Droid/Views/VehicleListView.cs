/*
 * Shows the vehicle list. Once the view model is set, it applies the theme, loads the
 * VehicleListView layout and titles the screen "Fahrzeuge".
 */
using Android.App;
using Android.Content.PM;
using gardaRel.Droid.Support;
using gardaRel.Shared.ViewModels;

namespace gardaRel.Droid.Views
{
	/// <summary>
	/// The company's vehicles.
	/// </summary>
	[Activity (Label = "VehicleListView", ScreenOrientation = ScreenOrientation.Portrait)]
	public class VehicleListView : MvxSherlockActivity
	{
		/// <summary>
		/// Narrows the base view model; a view model of another type makes the cast throw.
		/// </summary>
		public new VehicleListViewModel ViewModel {
			get { return (VehicleListViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);
			SetContentView (Resource.Layout.VehicleListView);
			Title = "Fahrzeuge";
		}
	}
}
