/*
 * Drives the app on a simulated Android device as a user would, through one local server shared by
 * all tests. Device and the server are static, so the assembly attribute below runs tests one at a
 * time. The server is built lazily on first use and routes all HttpClient traffic to itself.
 * Launch gives each fresh device its own database and storage folders. Screen, Wait and Alert poll
 * through Device.WaitFor and fail with a message naming what was expected. Rows, Text, Tap, Type
 * and Menu act on whatever activity is on top.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Android.App;
using Android.Host;
using Android.Views;
using Android.Widget;
using Backend;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using gardaRel.Droid;
using gardaRel.Droid.Views;
using gardaRel.Shared;
using gardaRel.Shared.Models;
using Xamarin.ActionbarSherlockBinding.App;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace gardaRel.Tests
{
    /// <summary>
    /// Drives the app on the Android stand-in as its user would, against the server replacement,
    /// which runs once for all tests; http_proxy's setting points the app at it.
    /// </summary>
    internal static class Phone
    {
        private static readonly Lazy<Store> _server = new Lazy<Store>(() =>
        {
            // Port 0 lets the system choose a free loopback port. It is read and the listener is
            // stopped to release it, and then the server binds to that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var store = new Store();
            // Blocks until the server has started, so the first request from the app finds it
            // listening.
            Backend.Server.Build(port, store).StartAsync().Wait();
            // From here on, HttpClient requests are sent to the local server.
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
            return store;
        });

        public static Store Server
        {
            get { return _server.Value; }
        }

        /// <summary>
        /// The splash activity of the latest launch, used to read the version text.
        /// </summary>
        public static Activity Splash { get; private set; }

        /// <summary>
        /// Starts the app on a new device, or again on the same one.
        /// </summary>
        public static LoginView Launch(bool sameDevice = false)
        {
            var store = Server;
            if (!sameDevice)
            {
                // A new Guid folder holds data and sdcard, so database and pictures start empty.
                // Passing sameDevice keeps the previous folders, so stored data survives a
                // relaunch.
                var folder = Path.Combine(Path.GetTempPath(), "gardaRel-tests", Guid.NewGuid().ToString("N"));
                MvxSqliteConnectionFactory.DataFolder = Path.Combine(folder, "data");
                Android.OS.Environment.ExternalStorageRoot = Path.Combine(folder, "sdcard");
            }
            Splash = Device.Launch(typeof(SplashScreen));
            return Screen<LoginView>();
        }

        public static T Screen<T>() where T : Activity
        {
            // Polls until the top activity has the expected type. The message names what the
            // device shows instead.
            Assert.True(Device.WaitFor(() => Device.Top is T), typeof(T).Name + " expected, the device shows " + Device.Top.GetType().Name);
            return (T)Device.Top;
        }

        /// <summary>
        /// For the screens that the app keeps internal.
        /// </summary>
        public static void Screen(string name)
        {
            // Compares only the simple type name.
            Assert.True(Device.WaitFor(() => Device.Top.GetType().Name == name), name + " expected, the device shows " + Device.Top.GetType().Name);
        }

        public static void Wait(Func<bool> condition, string what)
        {
            Assert.True(Device.WaitFor(condition), what);
        }

        /// <summary>
        /// Looks only in the top activity's views.
        /// </summary>
        public static T View<T>(int id) where T : View
        {
            return Device.Top.FindViewById<T>(id);
        }

        public static void Type(int id, string text)
        {
            // Sets Text directly. The booking tests read a changed count from the database right
            // after this, so the app's own text handling has to pick it up.
            View<TextView>(id).Text = text;
        }

        public static void Menu(int id)
        {
            ((SherlockActivity)Device.Top).SelectMenuItem(id);
        }

        public static List<string> MenuTitles()
        {
            return Device.Top.Menu.Select(m => m.Title).ToList();
        }

        public static List<ViewGroup> Rows(int listId)
        {
            // Copies the rows while holding Device.Ui, so the snapshot is not taken while code
            // holding that lock changes the list.
            lock (Device.Ui)
            {
                return View<ListView>(listId).Rows().Cast<ViewGroup>().ToList();
            }
        }

        public static string Text(ViewGroup row, int id)
        {
            return row.FindViewById<TextView>(id).Text;
        }

        public static void Tap(int listId, int row)
        {
            // A programmatic item click, not a touch.
            View<ListView>(listId).PerformItemClick(row);
        }

        public static AlertDialog Alert(string title)
        {
            // Waits until the top alert has this title, then returns it.
            Wait(() => Device.TopAlert != null && Device.TopAlert.Title == title, "dialog " + title);
            return Device.TopAlert;
        }

        public static OrderView SignIn(string pin = "1234")
        {
            Type(Resource.Id.authInput, pin);
            View<Button>(Resource.Id.login).PerformClick();
            return Screen<OrderView>();
        }

        /// <summary>
        /// Launches, signs in Anna Berger and imports her data.
        /// </summary>
        public static OrderView SignInAndImport()
        {
            Launch();
            // The default PIN signs in the first employee, and the order list must follow.
            var view = SignIn();
            Menu(Resource.Id.action_sync);
            // Five rows are three orders plus two headers.
            Wait(() => Rows(Resource.Id.orderList).Count == 5, "the imported order list");
            return view;
        }

        /// <summary>
        /// Records items of the Sicherheit checklist in an order instance, as the checklist screen does.
        /// </summary>
        public static void RecordItems(int orderInstanceId, params int[] items)
        {
            // Reuses the order's checklist instance or creates one for checklist 1. Each listed
            // item id then adds a new row, also when repeated or already recorded.
            var checkList = Db.Find<CheckListInstance>(c => c.OrderInstanceId == orderInstanceId);
            if (checkList == null)
            {
                checkList = new CheckListInstance { ParentCheckListId = 1, OrderInstanceId = orderInstanceId };
                Db.Insert(checkList);
            }
            foreach (var item in items)
            {
                Db.Insert(new CheckListItemInstance { CheckListInstanceId = checkList.CheckListInstanceId, ParentCheckListItemId = item });
            }
        }

        public static ISQLiteConnection Db
        {
            // Asks the factory for a connection on every access.
            get { return Mvx.Resolve<ISQLiteConnectionFactory>().Create(SharedConstants.DbName); }
        }
    }
}
