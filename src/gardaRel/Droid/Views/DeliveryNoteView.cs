/*
 * Shows a delivery note's articles and collects a signature that locks the note. Tapping the
 * signature item overlays a full-screen SignaturePadView and swaps the menu. Saving writes the
 * drawing as a JPEG to Pictures/gardaRel, passes its name to the view model and disables the list.
 * A note whose SignatureImageId is non-zero opens already locked and without a menu.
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
using SignaturePad;
using Android.Graphics;
using System.IO;
using gardaRel.Shared.Models;
using Android.Content.PM;

namespace gardaRel.Droid.Views
{
	[Activity (Label = "DeliveryNoteView", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode=SoftInput.AdjustPan)]
	public class DeliveryNoteView : MvxSherlockActivity
	{
		/// <summary>
		/// Non-null only while the signature pad is on screen; OnCreateOptionsMenu uses it to
		/// choose which menu to show.
		/// </summary>
		private SignaturePadView _signature;

		public new DeliveryNoteViewModel ViewModel {
			get { return (DeliveryNoteViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet ();

			// Set the theme
			this.SetTheme(Resource.Style.Theme_Sherlock);

			SetContentView (Resource.Layout.DeliveryNoteView);

			Title = "Lieferschein";
			var list = FindViewById<ListView> (Resource.Id.listView);
			var empty = FindViewById<TextView> (Resource.Id.emptyView);
			list.EmptyView = empty;
			list.Adapter = new DeliveryNoteAdapter (this);

			// A non-zero SignatureImageId marks the note as signed, so the list no longer takes
			// touches or focus.
			if (ViewModel.DeliveryNote != null && ViewModel.DeliveryNote.SignatureImageId != 0) {
				list.Enabled = false;
				list.Focusable = false;
				list.DescendantFocusability = DescendantFocusability.BlockDescendants;
			}
		}

		public override bool OnCreateOptionsMenu(Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
		{
			if (ViewModel.DeliveryNote != null && ViewModel.DeliveryNote.SignatureImageId != 0) {
				return true;
			}

			// InvalidateOptionsMenu calls this again after the pad opens or closes, so the menu
			// always follows _signature.
			SupportMenuInflater.Inflate(_signature == null ? 
				Resource.Menu.deliveryNote : Resource.Menu.deliveryNoteSignature, menu);

			return true;
		}

		public override bool OnMenuItemSelected (int featureId, IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.menu_deliverynote_add:
				ViewModel.ShowArticleList ();
				break;

			case Resource.Id.menu_deliverynote_signature:
				_signature = new SignaturePadView (this);
				_signature.BackgroundColor = Color.White;
				_signature.StrokeColor = Color.Black;

				_signature.DrawingCacheEnabled = true;
				_signature.DrawingCacheBackgroundColor = Color.White;

				// -1 is MatchParent for both width and height, so the pad covers the whole content
				// area above the list.
				this.AddContentView (_signature, new ViewGroup.LayoutParams (-1, -1));
				this.InvalidateOptionsMenu ();
				break;
			case Resource.Id.menu_deliverynote_save:

				var bitmap = _signature.GetImage(Color.Black, Color.White, true);

				var sign_dir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(
					Android.OS.Environment.DirectoryPictures), "gardaRel");
				if (!sign_dir.Exists ()) {
					sign_dir.Mkdirs ();
				}

				// A new GUID name keeps each signature in its own file. The bitmap is compressed
				// to JPEG at quality 75.
				var signatureName = string.Format ("{0}.jpg", System.Guid.NewGuid ());
				var fileName = new Java.IO.File (sign_dir, signatureName);

				using (var stream = new FileStream (fileName.Path, FileMode.OpenOrCreate, FileAccess.Write)) {
					bitmap.Compress (Bitmap.CompressFormat.Jpeg, 75, stream);
				}

				// The pad is hidden and dropped before the menu is rebuilt, so OnCreateOptionsMenu
				// sees _signature as null.
				_signature.Visibility = ViewStates.Gone;
				_signature = null;

				ViewModel.AddSignatureImage (signatureName);

				this.InvalidateOptionsMenu ();

				// Locks the list the same way as for a note that opens already signed.
				var listView = FindViewById<ListView> (Resource.Id.listView);
				listView.Enabled = false;
				listView.Focusable = false;
				listView.DescendantFocusability = DescendantFocusability.BlockDescendants;
				listView.ClearFocus ();
				break;
			}

			return true;
		}
	}
}
