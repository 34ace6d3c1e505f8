/*
 * Login screen that checks the code typed into authInput through LoginViewModel and starts the
 * background location service when the view model is set. While a login runs, a spinner dialog
 * that can't be cancelled is shown. A failure brings up an error dialog, and a success clears the
 * input. Each resume asks the view model to scan for an NFC tag.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using gardaRel.Droid.Support;
using gardaRel.Shared.ViewModels;
using gardaRel.Droid.Services;
using Android.Content.PM;

namespace gardaRel.Droid.Views
{
	[Activity (Label = "Login", ScreenOrientation = ScreenOrientation.Portrait)]
	public class LoginView : MvxSherlockActivity
	{
		private ProgressDialog _loginProgress;

		public new LoginViewModel ViewModel {
			get { return (LoginViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);

			SetContentView (Resource.Layout.LoginView);
			Button buttonView = FindViewById<Button> (Resource.Id.login);
			buttonView.Click += LoginButtonOnClick;

			// Fire up the location handling service that starts to track the
			// location in the background.
			StartService(new Intent(this, typeof(LocationService)));
		}

		/// <summary>
		/// async void because this is an event handler. The UI stays responsive while Authenticate
		/// is awaited, and the rest of the method continues on the UI thread afterwards.
		/// </summary>
		private async void LoginButtonOnClick (object sender, System.EventArgs eventArgs)
		{
			// Show a dialog that authentication happens
			ShowLoginDialog();

			// Try the login
			TextView view = (TextView)this.FindViewById (Resource.Id.authInput);
			InputMethodManager inputManager = (InputMethodManager)GetSystemService (Context.InputMethodService);
			// Hides the soft keyboard before the wait for authentication begins.
			inputManager.HideSoftInputFromWindow (view.WindowToken, 0);
			bool success = await ViewModel.Authenticate (view.Text);

			// Hide the dialog again
			HideLoginDialog();

			if (!success) {
				// Show an error dialog
				var builder = new AlertDialog.Builder(this);
				builder.SetMessage("Sie konnten nicht authentifiziert werden. Bitte überprüfen Sie Ihren PIN.");
				builder.SetTitle("Fehler");
				builder.SetPositiveButton("OK", (o, args) => {});
				builder.Show();
			} else {
				this.FindViewById<TextView>(Resource.Id.authInput).Text = "";
			} 
		}

		/// <summary>
		/// Creates a new dialog for each login; _loginProgress keeps it so HideLoginDialog can
		/// dismiss it.
		/// </summary>
		private void ShowLoginDialog()
		{
			_loginProgress = new ProgressDialog(this);
			_loginProgress.SetProgressStyle(ProgressDialogStyle.Spinner);
			_loginProgress.SetTitle("Authentifizierung...");
			_loginProgress.SetMessage("Loginvorgang läuft. Bitte warten...");
			_loginProgress.SetCancelable(false);
			_loginProgress.Show();
		}

		private void HideLoginDialog()
		{
			// Relies on ShowLoginDialog having run first; otherwise _loginProgress is null.
			_loginProgress.Dismiss();
		}

		protected override void OnResume()
		{
			base.OnResume();

			// Order might have changed. Scan for order for this id tag
			ViewModel.ScanForNfc ();
		}
	}
}
