// ActionBarSherlock and SignaturePad stand-ins (outside code that no registry here serves): the
// members that gardaRel's Android code calls, plain. A Sherlock menu is its items' ids and titles,
// read from the app's menu resources.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Host;

namespace Xamarin.ActionbarSherlockBinding.Views
{
    public interface IMenuItem : Android.Views.IMenuItem
    {
    }

    public interface IMenu
    {
        IMenuItem Add(int itemId, string title);
    }

    public class MenuItem : IMenuItem
    {
        public int ItemId { get; set; }
        public string Title { get; set; }
    }

    public class Menu : IMenu
    {
        public readonly List<IMenuItem> Items = new List<IMenuItem>();

        public IMenuItem Add(int itemId, string title)
        {
            var item = new MenuItem { ItemId = itemId, Title = title };
            Items.Add(item);
            return item;
        }
    }

    /// <summary>
    /// Adds the items of a menu resource.
    /// </summary>
    public class MenuInflater
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var document = XDocument.Load(Device.ResourcePath("menu", Device.ResourceName("Menu", menuRes)));
            foreach (var item in document.Descendants("item"))
            {
                var title = (string)item.Attribute(android + "title");
                if (title.StartsWith("@string/"))
                {
                    var strings = XDocument.Load(Device.ResourcePath("values", "strings"));
                    title = strings.Root.Elements("string").Single(e => "@string/" + (string)e.Attribute("name") == title).Value;
                }
                menu.Add(Device.ResourceId("Id", item.Attribute(android + "id").Value.Split('/').Last()), title);
            }
        }
    }
}

namespace Xamarin.ActionbarSherlockBinding.App
{
    using Xamarin.ActionbarSherlockBinding.Views;

    /// <summary>
    /// An activity with a Sherlock action bar; a selected item reaches both OnMenuItemSelected forms.
    /// </summary>
    public class SherlockActivity : Activity
    {
        public MenuInflater SupportMenuInflater
        {
            get { return new MenuInflater(); }
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        protected override void BuildMenu(List<Android.Views.IMenuItem> items)
        {
            var menu = new Menu();
            OnCreateOptionsMenu(menu);
            items.AddRange(menu.Items);
        }

        public virtual bool OnMenuItemSelected(int featureId, IMenuItem item)
        {
            return OnMenuItemSelected(featureId, (Android.Views.IMenuItem)item);
        }

        /// <summary>
        /// The host selects a shown menu item by its id.
        /// </summary>
        public bool SelectMenuItem(int itemId)
        {
            var item = Menu.OfType<IMenuItem>().Single(i => i.ItemId == itemId);
            return OnMenuItemSelected(0, item);
        }
    }
}

namespace SignaturePad
{
    /// <summary>
    /// The signature pad: the host's signature is a blank placeholder picture.
    /// </summary>
    public class SignaturePadView : Android.Views.View
    {
        public SignaturePadView(Context context)
            : base(context)
        {
        }

        public Android.Graphics.Color BackgroundColor { get; set; }
        public Android.Graphics.Color StrokeColor { get; set; }

        public Android.Graphics.Bitmap GetImage(Android.Graphics.Color strokeColor, Android.Graphics.Color fillColor, bool shouldCrop)
        {
            return new Android.Graphics.Bitmap();
        }
    }
}
