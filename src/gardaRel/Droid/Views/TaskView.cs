/*
 * Shows one task with its comment field and a grid of its photos, and takes new photos through the
 * camera app. The photos are files in a gardaRel folder under the public pictures directory, and
 * the view model keeps only their names. A photo's file goes from the menu into _currentFile,
 * through the camera result to the view model, and then to the media scanner. When the scan
 * completes, the photo joins the grid and the scanner state is cleared. While the screen is in the
 * foreground, it asks about order switches and reports a refused stop.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.Net;
using Android.Provider;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using gardaRel.Droid.Adapters;
using gardaRel.Droid.Support;
using gardaRel.Shared.Messages;
using gardaRel.Shared.ViewModels;
using Java.IO;

namespace gardaRel.Droid.Views
{
	/// <summary>
	/// One task of an order with its comment and photos; read-only for a sent task.
	/// </summary>
	[Activity (Label = "TaskView", ScreenOrientation = ScreenOrientation.Portrait)]
	public class TaskView : MvxSherlockActivity, MediaScannerConnection.IMediaScannerConnectionClient,
		MediaScannerConnection.IOnScanCompletedListener
	{
		/// <summary>
		/// The folder for all task photos; stored names are joined to it to rebuild full paths.
		/// </summary>
		private File _dir;
		/// <summary>
		/// The photo being taken, from the menu choice until its scan completes, and null
		/// otherwise; a camera result that arrives while it is null is ignored.
		/// </summary>
		private File _currentFile;
		private ImageAdapter _adapter;
		private MediaScannerConnection _mConn;
		/// <summary>
		/// The open switch dialog, or null; while it is set, further switch requests are dropped
		/// without an answer.
		/// </summary>
		private AlertDialog _switchOrderDialog;
		private IMvxMessenger _messenger;
		private MvxSubscriptionToken _orderSwitchSub;
		private MvxSubscriptionToken _orderStopDeniedToken;

		public new TaskViewModel ViewModel {
			get { return (TaskViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme (Resource.Style.Theme_Sherlock);
			SetContentView (Resource.Layout.TaskView);

			Title = ViewModel.Task.ShortText;
			_adapter = new ImageAdapter (this);
			FindViewById<GridView> (Resource.Id.imageGrid).Adapter = _adapter;
			_messenger = Mvx.Resolve<IMvxMessenger> ();

			_dir = new File (Android.OS.Environment.GetExternalStoragePublicDirectory (
				Android.OS.Environment.DirectoryPictures), "gardaRel");
			if (!_dir.Exists ()) {
				// Creates the folder and any missing parents, so the camera has somewhere to
				// write.
				_dir.Mkdirs ();
			}

			if (ViewModel.ReadOnly) {
				var commentView = FindViewById<EditText> (Resource.Id.taskComment);
				commentView.Enabled = false;
				// The comment field is disabled and has no input type, so the comment of a
				// read-only task cannot be edited.
				commentView.InputType = Android.Text.InputTypes.Null;
			}

			if (ViewModel.Images != null) {
				foreach (var img in ViewModel.Images) {
					// Only file names are stored, so each photo is rebuilt as a file in _dir.
					_adapter.Add (new File (_dir, img.Name));
				}
			}
		}

		public override bool OnCreateOptionsMenu(Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
		{
			if (!ViewModel.ReadOnly) {
				SupportMenuInflater.Inflate (Resource.Menu.task_view_menu, menu);
			}
			return true;
		}

		public override bool OnMenuItemSelected (int featureId, Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.action_photo:
				var camIntent = new Intent ("android.media.action.IMAGE_CAPTURE");
				// Each shot gets a new GUID file name, so shots do not share a file.
				_currentFile = new File (_dir, string.Format ("{0}.jpg", System.Guid.NewGuid ()));
				camIntent.PutExtra (MediaStore.ExtraOutput, Uri.FromFile (_currentFile));
				// The request code is 0; OnActivityResult does not check it.
				StartActivityForResult (camIntent, 0);
				break;
			case Resource.Id.action_save:
				ViewModel.CommitTask ();
				break;
			}
			return true;
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			// A cancelled shot, or a result with no pending file, neither records a picture nor
			// starts a scan.
			if (resultCode != Result.Ok || _currentFile == null) {
				return;
			}

			ViewModel.AddPicture (_currentFile.Name);
			// Once the connection is made, it calls OnMediaScannerConnected, which starts the scan
			// of the pending file.
			_mConn = new MediaScannerConnection (this, this);
			_mConn.Connect ();
		}

		public void OnMediaScannerConnected ()
		{
			_mConn.ScanFile (_currentFile.Path, "image/jpeg");
		}

		public void OnScanCompleted (string path, Uri uri)
		{
			// Only a scan of the pending photo finishes the add; the grid and field work then runs
			// through RunOnUiThread, which also disconnects and drops the scanner.
			if (path.Equals (_currentFile.Path)) {
				RunOnUiThread (delegate {
					_adapter.Add (_currentFile);
					_currentFile = null;
					_mConn.Disconnect ();
					_mConn = null;
				});
			}
		}

		protected override void OnResume()
		{
			base.OnResume ();
			// The subscriptions are made on resume and released on pause, so these dialogs appear
			// only while this screen is in front.
			_orderSwitchSub = _messenger.Subscribe<SwitchOrderConfirmationMessage> (OnSwitchConfirmationRequested);
			_orderStopDeniedToken = _messenger.Subscribe<OrderStopDeniedMessage> (OnOrderStopDenied);
		}

		protected override void OnPause()
		{
			base.OnPause ();
			_messenger.Unsubscribe<SwitchOrderConfirmationMessage> (_orderSwitchSub);
			_messenger.Unsubscribe<OrderStopDeniedMessage> (_orderStopDeniedToken);
		}

		private void OnSwitchConfirmationRequested(SwitchOrderConfirmationMessage obj)
		{
			if (_switchOrderDialog == null) {
				RunOnUiThread (delegate() {
					var builder = new AlertDialog.Builder (this);
					builder.SetCancelable (false);
					builder.SetTitle ("Auftrag beenden?");
					builder.SetMessage (string.Format ("Der Auftrag {0} ist derzeit aktiv. Möchten Sie diesen Auftrag wirklich unterbrechen?", obj.OrderName));
					// Each button clears the field and then publishes the answer; the dialog is
					// not cancelable, so one of the two buttons always answers.
					builder.SetPositiveButton ("Ja", (sender, args) => {
						_switchOrderDialog = null;
						_messenger.Publish (new SwitchOrderConfirmationResponseMessage (true, this));
					});
					builder.SetNegativeButton ("Nein", (sender, args) => {
						_switchOrderDialog = null;
						_messenger.Publish (new SwitchOrderConfirmationResponseMessage (false, this));
					});
					_switchOrderDialog = builder.Show ();
				});
			}
		}

		private void OnOrderStopDenied(OrderStopDeniedMessage obj)
		{
			RunOnUiThread (delegate() {
				var builder = new AlertDialog.Builder (this);
				builder.SetTitle ("Fehler");
				builder.SetMessage ("Konnte den Auftrag nicht beenden. Es sind noch nicht alle benötigten Checklisten abgeschlossen.");
				builder.SetPositiveButton ("Ok", (sender, args) => {});
				builder.Show ();
			});
		}
	}
}
