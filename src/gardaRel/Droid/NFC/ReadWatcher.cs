/*
 * Turns on Android foreground dispatch for the activity in front and converts each delivered tag
 * intent into two notifications. The raw tag goes to the static TagDiscovered event, then its id
 * and message go to the messenger as MessageReceived. Stop disables dispatch for the activity that
 * Start stored.
 */
using System;
using Android.App;
using Android.Content;
using Android.Nfc;
using Android.Nfc.Tech;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace ValbeVio.MvxPlugins.NFC.Droid
{
    /// <summary>
    /// Lets tags reach the activity in front through foreground dispatch, and hands each tag on:
    /// its id and message as MessageReceived, the tag itself to TagDiscovered.
    /// </summary>
    public class ReadWatcher : IWatcher
    {
        private readonly IMvxMessenger _messenger;
        private Activity _activity;
        private NfcAdapter _adapter;

        /// <summary>
        /// Static, so subscribers need no watcher instance, and intents handled by any watcher
        /// reach them.
        /// </summary>
        public static event Action<Tag> TagDiscovered;

        public ReadWatcher(IMvxMessenger messenger)
        {
            _messenger = messenger;
        }

        /// <summary>
        /// The device has an NFC adapter that is on.
        /// </summary>
        public static bool IsAvailable
        {
            get
            {
                var adapter = NfcAdapter.GetDefaultAdapter(Application.Context);
                return adapter != null && adapter.IsEnabled;
            }
        }

        public bool Start()
        {
            _activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            _adapter = NfcAdapter.GetDefaultAdapter(_activity);
            if (_adapter == null || !_adapter.IsEnabled)
            {
                return false;
            }
            // The pending intent targets the activity's own class, so a discovered tag comes back
            // to that activity as a new intent.
            var intent = new Intent(_activity, _activity.GetType());
            // The filter is only ACTION_TAG_DISCOVERED and no tech lists are given, so every tag
            // matches.
            _adapter.EnableForegroundDispatch(_activity, PendingIntent.GetActivity(_activity, 0, intent, 0), new[] { new IntentFilter(NfcAdapter.ActionTagDiscovered) }, null);
            return true;
        }

        public void Stop()
        {
            if (_adapter != null)
            {
                _adapter.DisableForegroundDispatch(_activity);
            }
        }

        public void OnNewIntent(Intent intent)
        {
            var tag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Tag;
            if (tag == null)
            {
                return;
            }
            // The raw tag goes out before the messenger message, so a waiting write task gets the
            // tag before readers are notified.
            var handler = TagDiscovered;
            if (handler != null)
            {
                handler(tag);
            }
            var cached = Ndef.Get(tag).CachedNdefMessage;
            // The cached message is the one read when the tag was found, so no connection is made.
            // A tag without a cached message yields a null message.
            var message = cached == null ? null : NdefLibrary.Ndef.NdefMessage.FromByteArray(cached.ToByteArray());
            _messenger.Publish(new MessageReceived(BitConverter.ToString(tag.GetId()), message, this));
        }
    }
}
