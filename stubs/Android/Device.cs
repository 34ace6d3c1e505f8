// Android stand-in (the host and device, which no registry here serves): the device itself. It
// keeps the back stack, the open dialogs and the started services, plays the camera, and lets the
// host present an NFC tag and report a position. Also the NFC and location members that gardaRel's
// Android code calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace Android.Host
{
    /// <summary>
    /// The device that runs the app, as its host drives it.
    /// </summary>
    public static class Device
    {
        public static readonly object Ui = new object();
        public static readonly List<Activity> BackStack = new List<Activity>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static readonly List<Activity> Created = new List<Activity>();
        private static readonly Dictionary<Type, Service> _services = new Dictionary<Type, Service>();

        /// <summary>
        /// Namespaces whose types a layout's element names stand for.
        /// </summary>
        public static readonly List<string> ViewTypes = new List<string> { "Android.Widget", "Android.Views", "Cirrious.MvvmCross.Binding.Droid.Views" };

        /// <summary>
        /// A 1x1 white JPEG: the camera's photo and every compressed bitmap.
        /// </summary>
        public static readonly byte[] BlankJpeg = Convert.FromBase64String(
            "/9j/4AAQSkZJRgABAQEASABIAAD/2wBDAAMCAgICAgMCAgIDAwMDBAYEBAQEBAgGBgUGCQgKCgkICQkKDA8MCgsOCwkJDRENDg8QEBEQCgwSExIQEw8QEBD/yQALCAABAAEBAREA/8wABgAQEAX/2gAIAQEAAD8A0s8g/9k=");

        public static Context Application = new Context();
        public static Assembly AppAssembly { get; private set; }
        public static bool NfcEnabled = true;

        public static Activity Top
        {
            get { lock (Ui) { return BackStack.LastOrDefault(); } }
        }

        public static XDocument Manifest
        {
            get { return XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")); }
        }

        /// <summary>
        /// Starts the app anew at its launcher activity, which it returns: the back stack, dialogs and
        /// services of an earlier start are gone.
        /// </summary>
        public static Activity Launch(Type launcher)
        {
            lock (Ui)
            {
                while (BackStack.Count > 0)
                {
                    Finish(BackStack.Last());
                }
                foreach (var service in _services.Values)
                {
                    service.OnDestroy();
                }
                _services.Clear();
                Dialogs.Clear();
                _pendingStarts.Clear();
                Created.Clear();
                AppAssembly = launcher.Assembly;
                if (Launching != null)
                {
                    Launching();
                }
                Start(new Intent(Application, launcher));
                return Created[0];
            }
        }

        /// <summary>
        /// Raised before a launch, for the frameworks that the app brings along.
        /// </summary>
        public static event Action Launching;

        private static bool _starting;
        private static readonly Queue<Intent> _pendingStarts = new Queue<Intent>();

        /// <summary>
        /// An activity started while another is being started follows once that one is in front.
        /// </summary>
        public static void Start(Intent intent)
        {
            lock (Ui)
            {
                if (_starting)
                {
                    _pendingStarts.Enqueue(intent);
                    return;
                }
                _starting = true;
                try
                {
                    StartNow(intent);
                }
                finally
                {
                    _starting = false;
                }
                while (_pendingStarts.Count > 0)
                {
                    Start(_pendingStarts.Dequeue());
                }
            }
        }

        private static void StartNow(Intent intent)
        {
            lock (Ui)
            {
                var previous = Top;
                var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
                activity.Intent = intent;
                Created.Add(activity);
                if (previous != null)
                {
                    previous.PerformPause();
                }
                BackStack.Add(activity);
                activity.PerformCreate(null);
                if (activity.IsFinishing)
                {
                    return;
                }
                activity.PerformResume();
                if (previous != null && IsNoHistory(previous) && !previous.IsFinishing)
                {
                    BackStack.Remove(previous);
                    previous.PerformDestroy();
                }
            }
        }

        private static bool IsNoHistory(Activity activity)
        {
            var attribute = activity.GetType().GetCustomAttribute<ActivityAttribute>();
            return attribute != null && attribute.NoHistory;
        }

        public static void Finish(Activity activity)
        {
            lock (Ui)
            {
                if (!BackStack.Contains(activity))
                {
                    return;
                }
                var wasTop = Top == activity;
                BackStack.Remove(activity);
                if (wasTop)
                {
                    activity.PerformPause();
                }
                activity.PerformDestroy();
                if (wasTop && Top != null)
                {
                    Top.PerformResume();
                }
            }
        }

        /// <summary>
        /// The camera writes its photo to the intent's output file and returns at once.
        /// </summary>
        public static void StartForResult(Activity caller, Intent intent, int requestCode)
        {
            var output = intent.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) as Android.Net.Uri;
            if (intent.Action != "android.media.action.IMAGE_CAPTURE" || output == null)
            {
                throw new NotSupportedException("The device starts no activity for " + intent.Action);
            }
            File.WriteAllBytes(output.Path, BlankJpeg);
            lock (Ui)
            {
                caller.PerformActivityResult(requestCode, Result.Ok, null);
            }
        }

        public static void StartService(Intent intent)
        {
            lock (Ui)
            {
                Service service;
                if (!_services.TryGetValue(intent.ComponentType, out service))
                {
                    _services[intent.ComponentType] = service = (Service)Activator.CreateInstance(intent.ComponentType);
                    service.OnCreate();
                }
                service.OnStartCommand(intent, StartCommandFlags.None, _services.Count);
            }
        }

        /// <summary>
        /// Brings a tag near the device: the activity that dispatches tags in front gets it.
        /// </summary>
        public static void PresentTag(byte[] id, byte[] ndefMessage = null)
        {
            lock (Ui)
            {
                var target = Android.Nfc.NfcAdapter.ForegroundActivity;
                if (target == null || !NfcEnabled)
                {
                    return;
                }
                var intent = new Intent(Android.Nfc.NfcAdapter.ActionTagDiscovered);
                intent.PutExtra(Android.Nfc.NfcAdapter.ExtraTag, new Android.Nfc.Tag(id, ndefMessage));
                target.PerformNewIntent(intent);
            }
        }

        public static void ReportLocation(double latitude, double longitude)
        {
            Android.Locations.LocationManager.Instance.Report(new Android.Locations.Location { Latitude = latitude, Longitude = longitude });
        }

        public static AlertDialog TopAlert
        {
            get { lock (Ui) { return Dialogs.OfType<AlertDialog>().LastOrDefault(); } }
        }

        /// <summary>
        /// Waits until the condition holds, as a person waits for the screen; false after the timeout.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                lock (Ui)
                {
                    if (condition())
                    {
                        return true;
                    }
                }
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>
        /// The app's Resource class, whose nested classes hold the ids by kind.
        /// </summary>
        private static Type ResourceKind(string kind)
        {
            var resource = AppAssembly.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            return resource.GetNestedType(kind);
        }

        public static string ResourceName(string kind, int id)
        {
            return ResourceKind(kind).GetFields().First(f => (int)f.GetValue(null) == id).Name;
        }

        public static int ResourceId(string kind, string name)
        {
            return (int)ResourceKind(kind).GetField(name).GetValue(null);
        }

        /// <summary>
        /// A resource file of the app, by the lower-case name that the Android build gives it.
        /// </summary>
        public static string ResourcePath(string folder, string name)
        {
            return Path.Combine(AppContext.BaseDirectory, "Resources", folder, name.ToLowerInvariant() + ".xml");
        }
    }
}

namespace Android.Nfc
{
    /// <summary>
    /// The device's NFC adapter; tags go to the activity that enabled foreground dispatch.
    /// </summary>
    public class NfcAdapter : Java.Lang.Object
    {
        public const string ActionTagDiscovered = "android.nfc.action.TAG_DISCOVERED";
        public const string ExtraTag = "android.nfc.extra.TAG";

        internal static Activity ForegroundActivity;

        public static NfcAdapter GetDefaultAdapter(Context context)
        {
            return new NfcAdapter();
        }

        public bool IsEnabled
        {
            get { return Android.Host.Device.NfcEnabled; }
        }

        public void EnableForegroundDispatch(Activity activity, PendingIntent intent, IntentFilter[] filters, string[][] techLists)
        {
            ForegroundActivity = activity;
        }

        public void DisableForegroundDispatch(Activity activity)
        {
            if (ForegroundActivity == activity)
            {
                ForegroundActivity = null;
            }
        }
    }

    public class IntentFilter
    {
        public IntentFilter(string action)
        {
        }
    }

    public class Tag : Java.Lang.Object
    {
        private readonly byte[] _id;

        internal Tag(byte[] id, byte[] ndefMessage)
        {
            _id = id;
            NdefBytes = ndefMessage;
        }

        internal byte[] NdefBytes { get; set; }

        public byte[] GetId()
        {
            return _id;
        }
    }

    public class NdefMessage : Java.Lang.Object
    {
        private readonly byte[] _bytes;

        public NdefMessage(byte[] data)
        {
            _bytes = data;
        }

        public byte[] ToByteArray()
        {
            return _bytes;
        }
    }
}

namespace Android.Nfc.Tech
{
    /// <summary>
    /// A tag's NDEF content; every presented tag holds NDEF, is writable and holds 4 KiB.
    /// </summary>
    public class Ndef : Java.Lang.Object
    {
        private Tag _tag;

        public static Ndef Get(Tag tag)
        {
            return new Ndef { _tag = tag };
        }

        public bool IsWritable
        {
            get { return true; }
        }

        public int MaxSize
        {
            get { return 4096; }
        }

        public NdefMessage CachedNdefMessage
        {
            get { return _tag.NdefBytes == null ? null : new NdefMessage(_tag.NdefBytes); }
        }

        public void Connect()
        {
        }

        public void WriteNdefMessage(NdefMessage message)
        {
            _tag.NdefBytes = message.ToByteArray();
        }

        public void Close()
        {
        }
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public enum Availability
    {
        OutOfService,
        TemporarilyUnavailable,
        Available
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Android.OS.Bundle extras);
    }

    /// <summary>
    /// Hands each position that the host reports to the listeners asking for updates.
    /// </summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        internal static readonly LocationManager Instance = new LocationManager();
        private readonly List<ILocationListener> _listeners = new List<ILocationListener>();

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (_listeners) { _listeners.Add(listener); }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (_listeners) { _listeners.Remove(listener); }
        }

        internal void Report(Location location)
        {
            List<ILocationListener> listeners;
            lock (_listeners) { listeners = _listeners.ToList(); }
            listeners.ForEach(l => l.OnLocationChanged(location));
        }
    }
}
