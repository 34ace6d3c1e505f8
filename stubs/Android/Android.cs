// Android stand-in (the host and device, which no registry here serves): the Android members that
// gardaRel's Android code calls, plain. Activities live on the back stack that Android.Host.Device
// keeps; a layout gives each id one view of its element's type; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.Runtime
{
    /// <summary>
    /// Resource ids are the constants of the app's Resource class; there is nothing to update.
    /// </summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public interface IBinder
    {
    }

    /// <summary>
    /// External storage is a folder on this machine.
    /// </summary>
    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";

        public static string ExternalStorageRoot = Path.Combine(Path.GetTempPath(), "gardaRel-sdcard");

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(Path.Combine(ExternalStorageRoot, type));
        }
    }
}

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The app's context: its package, services and the activities and services it starts.
    /// </summary>
    public class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string LocationService = "location";

        public virtual Context ApplicationContext
        {
            get { return Device.Application; }
        }

        public string PackageName
        {
            get { return Device.Manifest.Root.Attribute("package").Value; }
        }

        public Android.Content.PM.PackageManager PackageManager
        {
            get { return new Android.Content.PM.PackageManager(); }
        }

        public ContentResolver ContentResolver
        {
            get { return new ContentResolver(); }
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case InputMethodService:
                    return new Android.Views.InputMethods.InputMethodManager();
                case LocationService:
                    return Android.Locations.LocationManager.Instance;
                default:
                    // Only the input method and location names give a service here, and any other
                    // name gives null, while Android also serves names such as window or
                    // connectivity.
                    return null;
            }
        }

        public virtual void StartActivity(Intent intent)
        {
            Device.Start(intent);
        }

        public virtual ComponentName StartService(Intent service)
        {
            Device.StartService(service);
            // The returned ComponentName is empty, while Android returns the started service's
            // component or null.
            return new ComponentName();
        }
    }

    public class ComponentName
    {
    }

    public class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        /// <summary>
        /// packageContext is ignored and only the type is kept, while Android builds a component
        /// from the context's package and the class.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        public string Action { get; set; }
        public Type ComponentType { get; private set; }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, Java.Lang.Object value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            object value;
            return _extras.TryGetValue(name, out value) ? value as string : null;
        }

        public Java.Lang.Object GetParcelableExtra(string name)
        {
            object value;
            return _extras.TryGetValue(name, out value) ? value as Java.Lang.Object : null;
        }
    }

    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    /// <summary>
    /// Preferences kept in memory; an editor's changes apply on Commit.
    /// </summary>
    public class SharedPreferences : ISharedPreferences
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        public string GetString(string key, string defValue)
        {
            string value;
            return _values.TryGetValue(key, out value) ? value : defValue;
        }

        private class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences _owner;
            private readonly List<Action<Dictionary<string, string>>> _changes = new List<Action<Dictionary<string, string>>>();

            public Editor(SharedPreferences owner)
            {
                _owner = owner;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                _changes.Add(d => d[key] = value);
                return this;
            }

            public ISharedPreferencesEditor Remove(string key)
            {
                _changes.Add(d => d.Remove(key));
                return this;
            }

            public bool Commit()
            {
                _changes.ForEach(change => change(_owner._values));
                return true;
            }
        }
    }

    /// <summary>
    /// The media store holds no rows here, so a query finds nothing.
    /// </summary>
    public class ContentResolver
    {
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            return null;
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// Named by the views' usings only.
    /// </summary>
    public class Resources
    {
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified,
        Portrait
    }

    public enum PackageInfoFlags
    {
        None
    }

    public class PackageInfo
    {
        public string VersionName { get; set; }
    }

    /// <summary>
    /// Reads the installed package's version from the app's AndroidManifest.xml.
    /// </summary>
    public class PackageManager
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            // packageName and flags are ignored and the app's own manifest is read for any name,
            // while Android throws NameNotFoundException for a package that is not installed.
            return new PackageInfo { VersionName = Device.Manifest.Root.Attribute(android + "versionName").Value };
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public enum StartCommandResult
    {
        Sticky = 1
    }

    [Flags]
    public enum StartCommandFlags
    {
        None = 0
    }

    public class PendingIntent : Java.Lang.Object
    {
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, int flags)
        {
            // Every argument is ignored and the result wraps no intent, unlike Android's, which
            // launches the given activity when sent.
            return new PendingIntent();
        }
    }

    /// <summary>
    /// A started service; the device creates it once and hands it each start.
    /// </summary>
    public abstract class Service : Context
    {
        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public virtual void OnDestroy()
        {
        }

        public abstract IBinder OnBind(Intent intent);
    }

    /// <summary>
    /// A screen on the back stack. Its content maps each id to one view; its options menu is rebuilt
    /// when it resumes and when it is invalidated.
    /// </summary>
    public class Activity : Context
    {
        private readonly ViewGroup _content = new ViewGroup(null);
        private readonly Dictionary<string, SharedPreferences> _preferences = new Dictionary<string, SharedPreferences>();

        private string _title;

        public Intent Intent { get; set; }

        /// <summary>
        /// The activity's label, until the activity sets a title.
        /// </summary>
        public string Title
        {
            get { return _title ?? GetType().GetCustomAttributes(typeof(ActivityAttribute), true).Cast<ActivityAttribute>().Select(a => a.Label).FirstOrDefault(); }
            set { _title = value; }
        }
        public bool IsFinishing { get; private set; }
        public List<IMenuItem> Menu { get; private set; }

        public List<View> ContentViews
        {
            get { return _content.Children; }
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        internal void PerformCreate(Bundle bundle) { OnCreate(bundle); }
        internal void PerformResume() { OnResume(); InvalidateOptionsMenu(); }
        internal void PerformPause() { OnPause(); }
        internal void PerformDestroy() { OnDestroy(); }
        internal void PerformNewIntent(Intent intent) { OnNewIntent(intent); }
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }

        /// <summary>
        /// Fills the menu that the host sees; the options menu is the activity's own concern.
        /// </summary>
        protected virtual void BuildMenu(List<IMenuItem> items)
        {
        }

        public virtual void InvalidateOptionsMenu()
        {
            var items = new List<IMenuItem>();
            BuildMenu(items);
            Menu = items;
        }

        public virtual bool OnMenuItemSelected(int featureId, IMenuItem item)
        {
            return false;
        }

        public void SetTheme(int resid)
        {
        }

        /// <summary>
        /// Gives each view of the layout that has an id, or a binding, one view of its element's type.
        /// </summary>
        public virtual void SetContentView(int layoutResID)
        {
            _content.Children.Clear();
            _content.Children.AddRange(LayoutFile.CreateViews(this, layoutResID));
        }

        public void AddContentView(View view, ViewGroup.LayoutParams parameters)
        {
            _content.Children.Add(view);
        }

        public View FindViewById(int id)
        {
            return FindViewById<View>(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            var view = _content.FindViewById<T>(id);
            if (view == null)
            {
                // A missing id gives a new view of type T, added to the content, where Android
                // returns null.
                view = (T)Activator.CreateInstance(typeof(T), this);
                view.Id = id;
                _content.Children.Add(view);
            }
            return view;
        }

        public void RunOnUiThread(Action action)
        {
            // The action runs at once on the calling thread under the Device.Ui lock, while
            // Android posts it to the UI thread when called from another thread.
            lock (Device.Ui)
            {
                action();
            }
        }

        public ISharedPreferences GetPreferences(FileCreationMode mode)
        {
            SharedPreferences preferences;
            // Preferences live in memory inside this activity object, keyed by class name, so a
            // new instance of the same activity starts empty; Android keeps them in a file that
            // outlives the activity.
            if (!_preferences.TryGetValue(GetType().Name, out preferences))
            {
                _preferences[GetType().Name] = preferences = new SharedPreferences();
            }
            return preferences;
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Device.StartForResult(this, intent, requestCode);
        }

        public virtual void Finish()
        {
            IsFinishing = true;
            Device.Finish(this);
        }
    }

    public class Dialog : Java.Lang.Object
    {
        public string Title { get; protected set; }
        public string Message { get; protected set; }
        public bool Cancelable { get; protected set; }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public void SetMessage(string message)
        {
            Message = message;
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void Show()
        {
            lock (Device.Ui)
            {
                Device.Dialogs.Add(this);
            }
        }

        public void Dismiss()
        {
            lock (Device.Ui)
            {
                Device.Dialogs.Remove(this);
            }
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner
    }

    public class ProgressDialog : Dialog
    {
        public ProgressDialog(Context context)
        {
        }

        public void SetProgressStyle(ProgressDialogStyle style)
        {
        }
    }

    /// <summary>
    /// A dialog whose buttons the host presses by their text; pressing one closes it.
    /// </summary>
    public class AlertDialog : Dialog
    {
        public Dictionary<string, EventHandler<DialogClickEventArgs>> Buttons { get; private set; }

        public AlertDialog()
        {
            Buttons = new Dictionary<string, EventHandler<DialogClickEventArgs>>();
        }

        public void Press(string button)
        {
            var handler = Buttons[button];
            lock (Device.Ui)
            {
                Dismiss();
                handler(this, new DialogClickEventArgs());
            }
        }

        public class Builder
        {
            private readonly AlertDialog _dialog = new AlertDialog();

            public Builder(Context context)
            {
            }

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                _dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.Buttons[text] = handler;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                // Both button kinds are keyed by their text, so a negative button with the
                // positive one's text replaces it; Android keeps them apart.
                _dialog.Buttons[text] = handler;
                return this;
            }

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }
}

namespace Android.Views
{
    public enum ViewStates
    {
        Visible,
        Invisible,
        Gone
    }

    public enum DescendantFocusability
    {
        BeforeDescendants,
        BlockDescendants
    }

    [Flags]
    public enum SoftInput
    {
        AdjustPan = 32
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
    }

    /// <summary>
    /// A view with an id; the layout's attributes stay on it for the bindings to read.
    /// </summary>
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
            Enabled = true;
            LayoutAttributes = new Dictionary<string, string>();
        }

        public Context Context { get; private set; }
        public int Id { get; set; }
        public Dictionary<string, string> LayoutAttributes { get; private set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; }
        public bool Focusable { get; set; }
        /// <summary>
        /// This is always null, while Android gives the window's token once the view is attached.
        /// </summary>
        public IBinder WindowToken { get { return null; } }
        public bool DrawingCacheEnabled { get; set; }
        public Android.Graphics.Color DrawingCacheBackgroundColor { get; set; }
        public float Rotation { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public event EventHandler Click;

        public void PerformClick()
        {
            var handler = Click;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void ClearFocus()
        {
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        public virtual T FindViewById<T>(int id) where T : View
        {
            return Id == id ? this as T : null;
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context)
            : base(context)
        {
            Children = new List<View>();
        }

        public List<View> Children { get; private set; }
        public DescendantFocusability DescendantFocusability { get; set; }

        public override T FindViewById<T>(int id)
        {
            return base.FindViewById<T>(id) ?? Children.Select(c => c.FindViewById<T>(id)).FirstOrDefault(v => v != null);
        }

        public class LayoutParams
        {
            public LayoutParams(int width, int height)
            {
            }
        }
    }

    /// <summary>
    /// Reads a layout of the app's Resources folder and makes its views.
    /// </summary>
    public static class LayoutFile
    {
        public static List<View> CreateViews(Context context, int layoutId)
        {
            var views = new List<View>();
            var document = XDocument.Load(Device.ResourcePath("layout", Device.ResourceName("Layout", layoutId)));
            // Every element with an id or a binding becomes a view in one flat list, whether
            // nested or not, and unknown element names become a plain View; Android inflates every
            // element into the layout's tree.
            foreach (var element in document.Descendants())
            {
                var attributes = element.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
                if (!attributes.ContainsKey("id") && !attributes.ContainsKey("MvxBind"))
                {
                    continue;
                }
                var name = element.Name.LocalName;
                var type = Device.ViewTypes.Select(ns => Type.GetType(ns + "." + name.Split('.').Last())).FirstOrDefault(t => t != null) ?? typeof(View);
                var view = (View)Activator.CreateInstance(type, context);
                if (attributes.ContainsKey("id"))
                {
                    view.Id = Device.ResourceId("Id", attributes["id"].Split('/').Last());
                }
                foreach (var attribute in attributes)
                {
                    view.LayoutAttributes[attribute.Key] = attribute.Value;
                }
                // The text attribute is copied as written, so a resource reference such as
                // @string/name is not resolved as Android would resolve it.
                if (view is Android.Widget.TextView && attributes.ContainsKey("text"))
                {
                    ((Android.Widget.TextView)view).Text = attributes["text"];
                }
                views.Add(view);
            }
            return views;
        }
    }
}

namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, int flags)
        {
            return true;
        }
    }
}

namespace Android.Text
{
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = "";

        public TextView(Context context)
            : base(context)
        {
        }

        public Android.Text.InputTypes InputType { get; set; }

        public event EventHandler AfterTextChanged;

        public string Text
        {
            get { return _text; }
            set
            {
                // Setting the same text, or null over empty text, fires no AfterTextChanged, while
                // Android's setText notifies its text watchers each time.
                if (_text == (value ?? "")) return;
                _text = value ?? "";
                var handler = AfterTextChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context)
            : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context)
            : base(context)
        {
        }
    }

    public class CompoundButton : Button
    {
        private bool _checked;

        public CompoundButton(Context context)
            : base(context)
        {
        }

        public event EventHandler CheckedChange;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value) return;
                _checked = value;
                var handler = CheckedChange;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context)
            : base(context)
        {
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context)
            : base(context)
        {
        }
    }

    /// <summary>
    /// Radio buttons of which at most one is checked.
    /// </summary>
    public class RadioGroup : ViewGroup
    {
        public RadioGroup(Context context)
            : base(context)
        {
            CheckedRadioButtonId = -1;
        }

        public int CheckedRadioButtonId { get; private set; }

        public event EventHandler CheckedChange;

        public void Check(int id)
        {
            // Checking the id that is already checked still raises CheckedChange here, while
            // Android returns early in that case.
            CheckedRadioButtonId = id;
            foreach (var button in Children.OfType<RadioButton>())
            {
                button.Checked = button.Id == id;
            }
            var handler = CheckedChange;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < Children.Count ? Children[index] : null;
        }

        public int IndexOfChild(View child)
        {
            return Children.IndexOf(child);
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context)
            : base(context)
        {
        }

        public void SetScaleType(ScaleType scaleType)
        {
        }

        public void SetImageBitmap(Android.Graphics.Bitmap bitmap)
        {
        }

        /// <summary>
        /// The drawable shown, as MvvmCross binds it.
        /// </summary>
        public int DrawableId { get; set; }

        public class ScaleType
        {
            public static readonly ScaleType CenterCrop = new ScaleType();
        }
    }

    public interface IListAdapter
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
        long GetItemId(int position);
        bool IsEnabled(int position);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual int GetItemViewType(int position)
        {
            return 0;
        }

        public virtual int ViewTypeCount
        {
            get { return 1; }
        }

        public virtual bool IsEnabled(int position)
        {
            return true;
        }

        /// <summary>
        /// Nothing is drawn; the host asks for rows when it looks.
        /// </summary>
        public void NotifyDataSetChanged()
        {
        }
    }

    public enum ChoiceMode
    {
        None,
        Single,
        Multiple
    }

    public class AbsListView : ViewGroup
    {
        public AbsListView(Context context)
            : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }
        }
    }

    /// <summary>
    /// A list of its adapter's rows; the host taps and checks rows by position.
    /// </summary>
    public class ListView : AbsListView
    {
        private readonly HashSet<int> _checked = new HashSet<int>();

        public ListView(Context context)
            : base(context)
        {
        }

        public virtual IListAdapter Adapter { get; set; }
        public View EmptyView { get; set; }
        public ChoiceMode ChoiceMode { get; set; }

        /// <summary>
        /// The host taps a row; the lists that the app binds take the tap.
        /// </summary>
        public virtual void PerformItemClick(int position)
        {
        }

        public void SetItemChecked(int position, bool value)
        {
            if (value) _checked.Add(position); else _checked.Remove(position);
        }

        public long[] GetCheckItemIds()
        {
            return _checked.OrderBy(p => p).Select(p => Adapter.GetItemId(p)).ToArray();
        }

        /// <summary>
        /// Each row's view, made by the adapter as the list would show it.
        /// </summary>
        public List<View> Rows()
        {
            var rows = new List<View>();
            for (var position = 0; Adapter != null && position < Adapter.Count; position++)
            {
                rows.Add(Adapter.GetView(position, null, this));
            }
            return rows;
        }
    }

    public class GridView : ListView
    {
        public GridView(Context context)
            : base(context)
        {
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public int Argb { get; private set; }

        public static Color White { get { return new Color { Argb = -1 }; } }
        public static Color Black { get { return new Color { Argb = -16777216 }; } }
    }

    /// <summary>
    /// A picture as its file bytes: a blank placeholder, since nothing is drawn.
    /// </summary>
    public class Bitmap : Java.Lang.Object
    {
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // format and quality are ignored, and the same placeholder bytes are written each
            // time.
            var bytes = Device.BlankJpeg;
            stream.Write(bytes, 0, bytes.Length);
            return true;
        }

        public class CompressFormat
        {
            public static readonly CompressFormat Jpeg = new CompressFormat();
        }
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>
    /// Named by the converters' usings only.
    /// </summary>
    public class Drawable
    {
    }
}

namespace Android.Preferences
{
    /// <summary>
    /// Named by the views' usings only.
    /// </summary>
    public class PreferenceManager
    {
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        public string Path { get; private set; }

        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri { Path = file.Path };
        }
    }
}

namespace Android.Database
{
    public interface ICursor
    {
        bool MoveToFirst();
        int GetColumnIndex(string columnName);
        int GetInt(int columnIndex);
        void Close();
    }
}

namespace Android.Provider
{
    public enum ThumbnailKind
    {
        MicroKind = 3
    }

    public static class MediaStore
    {
        public const string ExtraOutput = "output";

        public static class Images
        {
            public static class Media
            {
                public static readonly Android.Net.Uri ExternalContentUri = new Android.Net.Uri();

                public static class InterfaceConsts
                {
                    public const string Id = "_id";
                    public const string Data = "_data";
                }
            }

            public static class Thumbnails
            {
                public static Android.Graphics.Bitmap GetThumbnail(ContentResolver cr, long origId, ThumbnailKind kind, object options)
                {
                    return new Android.Graphics.Bitmap();
                }
            }
        }
    }
}

namespace Android.Media
{
    /// <summary>
    /// The media scanner reports each file it is given scanned at once.
    /// </summary>
    public class MediaScannerConnection : Java.Lang.Object
    {
        private readonly IMediaScannerConnectionClient _client;

        public MediaScannerConnection(Context context, IMediaScannerConnectionClient client)
        {
            _client = client;
        }

        public void Connect()
        {
            // The client hears of the connection at once, inside Connect, while Android reports it
            // later, once the scanner service is bound.
            _client.OnMediaScannerConnected();
        }

        public void ScanFile(string path, string mimeType)
        {
            var listener = _client as IOnScanCompletedListener;
            if (listener != null)
            {
                // The listener gets a Uri of the file path, where Android gives the media store's
                // content Uri for the scanned file.
                listener.OnScanCompleted(path, Android.Net.Uri.FromFile(new Java.IO.File(path)));
            }
        }

        public void Disconnect()
        {
        }

        public interface IOnScanCompletedListener
        {
            void OnScanCompleted(string path, Android.Net.Uri uri);
        }

        public interface IMediaScannerConnectionClient : IOnScanCompletedListener
        {
            void OnMediaScannerConnected();
        }
    }

    /// <summary>
    /// The host's photos carry no EXIF tags, so every read gives its default.
    /// </summary>
    public class ExifInterface
    {
        public const string TagOrientation = "Orientation";

        public ExifInterface(string filename)
        {
        }

        public int GetAttributeInt(string tag, int defaultValue)
        {
            return defaultValue;
        }
    }
}

namespace Android.Util
{
    /// <summary>
    /// Android's log, written to the host's error output.
    /// </summary>
    public static class Log
    {
        public static void Debug(string tag, string message)
        {
            Console.Error.WriteLine("D/{0}: {1}", tag, message);
        }

        public static void Warn(string tag, string message)
        {
            Console.Error.WriteLine("W/{0}: {1}", tag, message);
        }

        public static void Error(string tag, string message)
        {
            Console.Error.WriteLine("E/{0}: {1}", tag, message);
        }
    }
}

namespace Android.App
{
    public static class Application
    {
        public static Context Context
        {
            get { return Device.Application; }
        }
    }
}
