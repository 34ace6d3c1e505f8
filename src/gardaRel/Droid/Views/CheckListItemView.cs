/*
 * Shows one checklist item with its comment, a result toggle and a grid of photos, and lets the
 * user add photos with the camera. The camera menu item picks a new file path under
 * Pictures/gardaRel, keeps it in the activity's private preferences, and has the camera app write
 * to it. OnActivityResult reads the path back, records the name in the view model and connects a
 * MediaScannerConnection. The scan callbacks then add the file to the grid. While resumed, the
 * activity also listens for messenger requests to confirm an order switch or to report that an
 * order can't be stopped.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Media;
using Android.Net;
using Android.Graphics;
using Android.Provider;
using Cirrious.CrossCore;
using gardaRel.Droid.Support;
using gardaRel.Shared.ViewModels;
using Cirrious.MvvmCross.Plugins.Messenger;
using gardaRel.Shared.Messages;
using Android.Preferences;
using gardaRel.Droid.Adapters;
using Java.IO;

namespace gardaRel.Droid.Views
{
	[Activity (Label = "CheckListItemView", ScreenOrientation = ScreenOrientation.Portrait)]
	public class CheckListItemView : MvxSherlockActivity, MediaScannerConnection.IMediaScannerConnectionClient,
		MediaScannerConnection.IOnScanCompletedListener
	{
		/// <summary>
		/// Folder that holds the photos; image names from the view model are resolved against it.
		/// </summary>
		private File _dir;
		private File _thumbDir;
		/// <summary>
		/// Photo currently being taken or scanned, shared by the menu handler, OnActivityResult and
		/// the media scanner callbacks.
		/// </summary>
		private File _currentFile;
		private ImageAdapter _adapter;
		private MediaScannerConnection _mConn;

		/// <summary>
		/// The open order switch dialog, or null when none is shown.
		/// </summary>
		private AlertDialog _switchOrderDialog;

		private IMvxMessenger _messenger;
		private MvxSubscriptionToken _orderSwitchSub;
		private MvxSubscriptionToken _orderStopDeniedToken;

		public new CheckListItemViewModel ViewModel {
			get { return (CheckListItemViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme (Resource.Style.Theme_Sherlock);
			SetContentView (Resource.Layout.CheckListItemView);

			Title = ViewModel.Item.Name;
			_adapter = new ImageAdapter (this);
			FindViewById<GridView> (Resource.Id.CheckListGallery).Adapter = _adapter;

			_messenger = Mvx.Resolve<IMvxMessenger> ();

			// Must run before the images are loaded below, since each image file is built from
			// _dir.
			CheckPictureDirectory ();

			ViewModel.Reload ();
			var resultView = FindViewById<ToggleButton> (Resource.Id.resultSwitch);
			// Reload runs first, so the toggle is set from the item as it is after reloading.
			resultView.Checked = ViewModel.Item.Result;

			// Readonly mode?
			if (ViewModel.ReadOnly) {
				var commentView = FindViewById<EditText> (Resource.Id.commentEditText);
				commentView.Enabled = false;
				// Besides disabling the field, the null input type stops text from being entered
				// into it.
				commentView.InputType = Android.Text.InputTypes.Null;
				resultView.Enabled = false;
			}

			// Load the images to the gallery
			if (ViewModel.Images != null) {
				foreach (var img in ViewModel.Images) {
					File file = new File (_dir, img.Name);
					_adapter.Add (file);
				}
			}
		}

		public override bool OnCreateOptionsMenu(Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
		{
			// Read-only items get an empty menu, so neither taking photos nor committing is
			// offered.
			if (ViewModel.ReadOnly) {
				return true;
			}

			SupportMenuInflater.Inflate(Resource.Menu.task_checklist_item, menu);
			return true;
		}

		protected override void OnResume()
		{
			base.OnResume ();

			// Subscriptions exist only while the activity is in the foreground. OnPause removes
			// them, so messages published while paused aren't shown here.
			_orderSwitchSub = _messenger.Subscribe<SwitchOrderConfirmationMessage> (OnSwitchConfirmationRequested);
			_orderStopDeniedToken = _messenger.Subscribe<OrderStopDeniedMessage> (OnOrderStopDenied);
		}

		protected override void OnPause()
		{
			base.OnPause ();

			if (_orderSwitchSub != null) {
				_messenger.Unsubscribe<SwitchOrderConfirmationMessage> (_orderSwitchSub);
			}

			if (_orderStopDeniedToken != null) {
				_messenger.Unsubscribe<OrderStopDeniedMessage> (_orderStopDeniedToken);
			}
		}

		private void OnSwitchConfirmationRequested(SwitchOrderConfirmationMessage obj)
		{
			// A request that arrives while a dialog is open is ignored, so only that dialog's
			// single answer is published.
			if (_switchOrderDialog == null) {
				RunOnUiThread (delegate() {
					var builder = new AlertDialog.Builder(this);
					builder.SetCancelable (false);
					builder.SetTitle ("Auftrag beenden?");
					builder.SetMessage (string.Format ("Der Auftrag {0} ist derzeit aktiv. Möchten Sie diesen Auftrag wirklich unterbrechen?", obj.OrderName));

					// The dialog closes by itself on a button; both buttons reset _switchOrderDialog,
					// so the next switch request shows a dialog again.
					builder.SetPositiveButton ("Ja", (sender, args) => {
						_switchOrderDialog = null;
						_messenger.Publish(new SwitchOrderConfirmationResponseMessage(true, this));
					});

					builder.SetNegativeButton ("Nein", (sender, args) => {
						_messenger.Publish(new SwitchOrderConfirmationResponseMessage(false, this));
						_switchOrderDialog.Dismiss();
						_switchOrderDialog = null;
					});

					_switchOrderDialog = builder.Show ();
				});
			}
		}

		// Called when the user tries to close an order. If not all
		// lists are complete the order can't get finished. If this is
		// the case show an error
		private void OnOrderStopDenied(OrderStopDeniedMessage obj)
		{
			RunOnUiThread (delegate() {
				var builder = new AlertDialog.Builder (this);
				builder.SetTitle ("Fehler");
				builder.SetMessage ("Konnte den Auftrag nicht beenden. Es sind noch nicht alle benötigten Checklisten abgeschlossen.");
				builder.SetPositiveButton ("Ok", (sender, args) => {});
				builder.Show();
			});
		}

		/// <summary>
		/// Builds Pictures/gardaRel and its Thumbnails subfolder in public external storage,
		/// creating each with its parent folders when absent.
		/// </summary>
		private void CheckPictureDirectory()
		{
			_dir = new File(Android.OS.Environment.GetExternalStoragePublicDirectory(
					Android.OS.Environment.DirectoryPictures), "gardaRel");

			_thumbDir = new File(Android.OS.Environment.GetExternalStoragePublicDirectory(
				Android.OS.Environment.DirectoryPictures), "gardaRel/Thumbnails");

			if (!_dir.Exists()) {
				_dir.Mkdirs();
			}

			if (!_thumbDir.Exists()) {
				_thumbDir.Mkdirs();
			}
		}

		public override bool OnMenuItemSelected (int featureId, Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.task_item_camera:
				var camIntent = new Intent ("android.media.action.IMAGE_CAPTURE");
				// A new GUID name gives each photo its own file, such as
				// Pictures/gardaRel/<guid>.jpg, so earlier photos are never overwritten.
				_currentFile = new File(_dir, string.Format("{0}.jpg", System.Guid.NewGuid()));

				// Save the current file (mostly for orientation changed)
				var prefs = GetPreferences (FileCreationMode.Private);
				// The path is stored because the activity may be recreated while the camera runs,
				// which would lose the field. OnActivityResult reads it back from here.
				prefs.Edit ().PutString ("currentFile", _currentFile.Path).Commit ();

				// ExtraOutput makes the camera app write the full image to that file rather than
				// returning a small bitmap in the result intent.
				camIntent.PutExtra(MediaStore.ExtraOutput, Uri.FromFile(_currentFile));
				StartActivityForResult(camIntent, 0);
				break;
			case Resource.Id.task_item_finish:
				ViewModel.Commit ();
				break;
			}
			return true;
		}



		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);

			// A cancelled or failed capture returns here and leaves the view model and the stored
			// path untouched.
			if (resultCode != Android.App.Result.Ok) {
				return;
			}

			// Because the field is cleared here, the path is always taken from the preferences
			// below, whether or not the activity was recreated.
			_currentFile = null;

			var prefs = GetPreferences (FileCreationMode.Private);

			if (_currentFile == null) {
				// Now retry to take the file name from the preferences
				string savedName = prefs.GetString ("currentFile", string.Empty);
				if(string.IsNullOrEmpty(savedName)) {
					// Sometimes take images hangs because of errorous
					// intent. In this cases do nothing
					return;
				}
				_currentFile = new File (savedName);
				prefs.Edit().Remove("currentFile");
			}

			// The stored path is removed, so a later result without a new capture finds no name
			// and returns early.
			prefs.Edit ().Remove ("currentFile").Commit ();

			// Take the resulting url
			ViewModel.AddPicture (_currentFile.Name);

			// The scan adds the new JPEG to the media store. This activity serves as both the
			// connection client and the completion listener.
			_mConn = new MediaScannerConnection (this, this);
			_mConn.Connect ();

		}

		#region MediaScannerConnection

		public void OnMediaScannerConnected ()
		{
			// Runs once the scanner service is connected and asks it to scan the saved photo as a
			// JPEG.
			_mConn.ScanFile (_currentFile.Path, "image/jpeg");
		}

		public void OnScanCompleted (string path, Uri uri)
		{
			// Only the scan for the current photo updates the grid. That work is posted to the UI
			// thread, where the connection is also closed and released.
			if (path.Equals (_currentFile.Path)) {
				RunOnUiThread (delegate {
					_adapter.Add (_currentFile);
					_currentFile = null;

					_mConn.Disconnect ();
					_mConn = null;
				});
			}
		}

		#endregion
	}
}
