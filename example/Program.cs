// The host's part of Android for gardaRel: launches SplashScreen on the Android stand-in and prints
// the open screens; given a PIN, types it into the login field, presses the login button and prints
// the screen that opens. Further lines on standard input act as the user on the screen in front:
//   menu TITLE | tap ROW | check ROW | type ID TEXT | click ID | toggle ID | button TEXT
//   tag 04-A2-3B-1C | position LAT LON | back
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Host;
using Android.Views;
using Android.Widget;
using gardaRel.Droid;
using Xamarin.ActionbarSherlockBinding.App;

namespace Example
{
    /// <summary>
    /// Plays the user and the device for the app.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            var splash = Device.Launch(typeof(SplashScreen));
            Console.WriteLine("Splash: Version {0}", splash.FindViewById<TextView>(Resource.Id.app_version).Text);
            Settle();
            Print();
            if (args.Length > 0)
            {
                Act("type authInput " + args[0]);
                Act("click login");
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length > 0)
                {
                    Act(line.Trim());
                }
            }
        }

        private static void Act(string line)
        {
            Console.WriteLine("> " + line);
            var words = line.Split(new[] { ' ' }, 3);
            var top = Device.Top;
            var rest = line.Substring(words[0].Length).Trim();
            switch (words[0])
            {
                case "menu":
                    ((SherlockActivity)top).SelectMenuItem(top.Menu.Single(m => m.Title == rest).ItemId);
                    break;
                case "tap":
                    top.ContentViews.OfType<ListView>().First().PerformItemClick(int.Parse(rest));
                    break;
                case "check":
                    top.ContentViews.OfType<ListView>().First().SetItemChecked(int.Parse(rest), true);
                    break;
                case "type":
                    View(words[1]).Text = words.Length > 2 ? words[2] : "";
                    break;
                case "click":
                    View(words[1]).PerformClick();
                    break;
                case "toggle":
                    var button = (CompoundButton)View(words[1]);
                    button.Checked = !button.Checked;
                    break;
                case "button":
                    Device.TopAlert.Press(rest);
                    break;
                case "tag":
                    Device.PresentTag(rest.Split('-').Select(b => Convert.ToByte(b, 16)).ToArray());
                    break;
                case "position":
                    Device.ReportLocation(double.Parse(words[1]), double.Parse(words[2]));
                    break;
                case "back":
                    top.Finish();
                    break;
            }
            Settle();
            Print();
        }

        /// <summary>
        /// A field in a list row (the first row that has it) comes before one of the screen.
        /// </summary>
        private static TextView View(string idName)
        {
            var id = Device.ResourceId("Id", idName);
            var inRow = Device.Top.ContentViews.OfType<ListView>().SelectMany(l => l.Rows()).OfType<ViewGroup>().Select(r => r.FindViewById<TextView>(id)).FirstOrDefault(v => v != null);
            return inRow ?? Device.Top.FindViewById<TextView>(id);
        }

        /// <summary>
        /// Waits as a person would until the app has stopped working.
        /// </summary>
        private static void Settle()
        {
            Thread.Sleep(300);
            Device.WaitFor(() => !Device.Dialogs.OfType<ProgressDialog>().Any());
            Thread.Sleep(200);
        }

        private static void Print()
        {
            lock (Device.Ui)
            {
                Console.WriteLine("Bildschirme: " + string.Join(" > ", Device.BackStack.Select(a => a.GetType().Name)));
                var top = Device.Top;
                Console.WriteLine("[{0}] {1}", top.GetType().Name, top.Title);
                var filledLists = top.ContentViews.OfType<ListView>().Where(l => l.Adapter != null && l.Adapter.Count > 0).Select(l => l.EmptyView);
                foreach (var view in top.ContentViews.Except(filledLists))
                {
                    PrintView(view, "  ");
                }
                if (top.Menu != null && top.Menu.Count > 0)
                {
                    Console.WriteLine("  Menü: " + string.Join(", ", top.Menu.Select(m => m.Title)));
                }
                foreach (var dialog in Device.Dialogs)
                {
                    Console.WriteLine("  Dialog \"{0}\": {1} [{2}]", dialog.Title, dialog.Message, dialog is AlertDialog ? string.Join(", ", ((AlertDialog)dialog).Buttons.Keys) : "");
                }
            }
        }

        private static void PrintView(View view, string indent)
        {
            var name = view.Id == 0 ? "" : Device.ResourceName("Id", view.Id);
            var list = view as ListView;
            if (list != null)
            {
                var rows = list.Rows();
                Console.WriteLine("{0}{1}: {2} Einträge", indent, name, rows.Count);
                for (var i = 0; i < rows.Count; i++)
                {
                    var row = rows[i] as ViewGroup;
                    var texts = (row == null ? new List<View> { rows[i] } : row.Children).Select(Describe).Where(t => t.Length > 0);
                    Console.WriteLine("{0}  {1}: {2}", indent, i, string.Join(" | ", texts));
                }
            }
            else
            {
                Console.WriteLine("{0}{1}: {2}", indent, name, Describe(view));
            }
        }

        /// <summary>
        /// What a person sees of a view: its text, whether it is switched on, its icon.
        /// </summary>
        private static string Describe(View view)
        {
            if (view is CompoundButton)
            {
                return ((CompoundButton)view).Checked ? "an" : "aus";
            }
            if (view is TextView)
            {
                return ((TextView)view).Text;
            }
            var image = view as ImageView;
            return image == null ? "" : image.DrawableId == 0 ? "Bild" : "[" + Device.ResourceName("Drawable", image.DrawableId) + "]";
        }
    }
}
