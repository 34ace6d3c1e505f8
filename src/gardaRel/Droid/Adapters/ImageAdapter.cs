/*
 * Adapter over a growing list of image files that shows each file as a small rotated thumbnail.
 * Add appends a file and notifies the attached view. GetView creates or reuses a 96 by 96
 * center-cropped ImageView. It fetches the file's micro thumbnail from the MediaStore once, caches
 * it by path, and rotates the view to match the file's EXIF orientation. Cached thumbnails stay in
 * memory for the adapter's lifetime, since nothing removes them.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Media;
using Android.Provider;
using Android.Views;
using Android.Widget;
using Java.IO;


namespace gardaRel.Droid.Adapters
{
    public class ImageAdapter : BaseAdapter
    {

        private Context _context;
        // References to our images
        private List<File> _images;
        /// <summary>
        /// Keyed by file path. A null result from GetPreview is stored too, and ContainsKey then
        /// reports it present, so a failed lookup is not retried.
        /// </summary>
        private Dictionary<string, Bitmap> _thumbs;

        public ImageAdapter(Context context)
        {
            _context = context;
            _images = new List<File>();
            _thumbs = new Dictionary<string, Bitmap>();
        }

        public void Add(File file)
        {
            _images.Add(file);
            NotifyDataSetChanged();
        }

        public override int Count 
        {
          get
          {
              return _images.Count;
          }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return _images[position];
        }

        public override long GetItemId(int position)
        {
            // The position doubles as the id; because Add only appends, an item's id does not
            // change.
            return position;
        }

        // create a new ImageView for each item referenced by the Adapter
        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            ImageView imageView;
            if (convertView == null)
            {  // if it's not recycled, initialize some attributes
                imageView = new ImageView(_context);
                // AbsListView.LayoutParams takes pixels, so the tile is 96 pixels wide and high
                // regardless of screen density.
                imageView.LayoutParameters = new AbsListView.LayoutParams(96, 96);
                imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
                imageView.SetPadding(8, 8, 8, 8);
            }
            else
            {
                imageView = (ImageView)convertView;
            }

            File item =  (File)GetItem(position);
            ExifInterface ei = new ExifInterface(item.Path);
            // When the file has no orientation tag, the value defaults to 1, the EXIF value for an
            // unrotated image.
            int orientation = ei.GetAttributeInt(ExifInterface.TagOrientation, 1);

            
            if (!_thumbs.ContainsKey(item.Path)) 
            {
                Bitmap thumb = GetPreview(item);
                _thumbs.Add(item.Path, thumb);
            }
            imageView.SetImageBitmap(_thumbs[item.Path]);

            int angle = 0;
            // EXIF values 3, 6 and 8 map to 180, 90 and 270 degrees. For example, a portrait photo
            // tagged 6 gets Rotation 90. Any other value, including the mirrored ones, leaves the
            // angle at 0.
            switch (orientation)
            {
                case 3:
                    angle = 180;
                    break;

                case 6:
                    angle = 90;
                    break;

                case 8:
                    angle = 270;
                    break;
            }

            imageView.Rotation = angle;

            return imageView;
        }

        private Bitmap GetPreview(File item)
        {
            // Looks up the MediaStore row whose Data column equals the file's path, asking only
            // for its Id. A file the media store has not indexed yields no row.
            ICursor cursor = _context.ContentResolver.Query(MediaStore.Images.Media.ExternalContentUri,
                                                            new string[]{MediaStore.Images.Media.InterfaceConsts.Id},
                                                            MediaStore.Images.Media.InterfaceConsts.Data + "=?",
                                                            new string[] { item.Path }, 
                                                            null);
            
            if (cursor != null && cursor.MoveToFirst()) 
            {
                int imageId = cursor.GetInt(cursor.GetColumnIndex(MediaStore.Images.Media.InterfaceConsts.Id));
                // The cursor is closed before the thumbnail call, and the else branch closes it as
                // well, so a non-null cursor is closed on both paths.
                cursor.Close();
                return MediaStore.Images.Thumbnails.GetThumbnail(_context.ContentResolver, imageId, ThumbnailKind.MicroKind, null);
            } 
            else
            {
                if (cursor != null)
                    cursor.Close();
                return null;
            }
           
            
        }
    }

    
}
