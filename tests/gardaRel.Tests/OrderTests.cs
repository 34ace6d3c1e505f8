/*
 * Drives the order flows: import and filtering of the order list, opening an order by tag, tasks
 * and checklists, closing, syncing and the read-only sent view. OpenPumpOrder signs in and opens
 * the second own order. StartTravelTask saves its first task with a photo and a comment, which
 * starts the order. TickItem completes one checklist item from the checklist screen. Tests that
 * sync first record the server's counts, then expect fixed increases, since the server lives
 * across all tests.
 */
using System;
using System.Linq;
using Android.Host;
using Android.Widget;
using Cirrious.CrossCore;
using gardaRel.Droid;
using gardaRel.Droid.Views;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;
using Xunit;

namespace gardaRel.Tests
{
    /// <summary>
    /// The order list and an order's work: tasks, checklists, closing, sending and the sent orders.
    /// </summary>
    public class OrderTests
    {
        /// <summary>
        /// Index 2 because row 0 is the own-orders header and row 1 is another own order.
        /// </summary>
        private static void OpenPumpOrder()
        {
            Phone.SignInAndImport();
            Phone.Tap(Resource.Id.orderList, 2);
            Assert.Equal("Pumpe warten", Phone.Screen<OrderDetailView>().Title);
        }

        /// <summary>
        /// Starts the order's first task with a comment and a photo.
        /// </summary>
        private static void StartTravelTask()
        {
            // Row 0 of the detail list is the checklist "Sicherheit", so row 1 is the first task.
            Phone.Tap(Resource.Id.orderDetailList, 1);
            Assert.Equal("Anfahrt", Phone.Screen<TaskView>().Title);
            Phone.Menu(Resource.Id.action_photo);
            // The photo reaches the grid only after the camera action returns, so the test polls
            // instead of asserting at once.
            Phone.Wait(() => Phone.View<GridView>(Resource.Id.imageGrid).Adapter.Count == 1, "photo in the grid");
            Phone.Type(Resource.Id.taskComment, "Dichtung getauscht");
            Phone.Menu(Resource.Id.action_save);
            Phone.Screen<OrderDetailView>();
        }

        /// <summary>
        /// Opens the item, switches its result on and types the comment, which may be empty.
        /// Finishing the item returns to the checklist.
        /// </summary>
        private static void TickItem(int row, string comment)
        {
            Phone.Tap(Resource.Id.listView, row);
            Phone.Screen<CheckListItemView>();
            Phone.View<ToggleButton>(Resource.Id.resultSwitch).Checked = true;
            Phone.Type(Resource.Id.commentEditText, comment);
            Phone.Menu(Resource.Id.task_item_finish);
            Phone.Screen<CheckListView>();
        }

        [Fact]
        public void ImportListsOwnOrdersFirstUnderTwoHeadersAndFilters()
        {
            Phone.SignInAndImport();

            // Each row is flattened to its text views joined by "|". Header rows give one field;
            // order rows give title, customer and status.
            var rows = Phone.Rows(Resource.Id.orderList).Select(r => string.Join("|", r.Children.OfType<TextView>().Select(t => t.Text))).ToList();
            Assert.Equal(new[] { "Eigene Aufträge", "Ofen reparieren|Bäckerei Klein|New", "Pumpe warten|Müller GmbH|New", "Alle Aufträge", "Heizung prüfen|Stadtwerke Nord|New" }, rows);
            // Import marks the signed-in employee's data as loaded.
            Assert.True(Phone.Db.Find<Employee>(1).DataLoaded);

            // Lower-case "müller" matches "Müller GmbH", so filtering ignores case. Three rows
            // remain, with the match second.
            Phone.Type(Resource.Id.orderFilter, "müller");
            Assert.Equal(3, Phone.Rows(Resource.Id.orderList).Count);
            Assert.Equal("Pumpe warten", Phone.Text(Phone.Rows(Resource.Id.orderList)[1], Resource.Id.orderText));
            Phone.Type(Resource.Id.orderFilter, "");
            // Clearing the filter brings back all five rows.
            Assert.Equal(5, Phone.Rows(Resource.Id.orderList).Count);
        }

        [Fact]
        public void TagOfAnOrderOpensIt()
        {
            Phone.SignInAndImport();
            Device.PresentTag(new byte[] { 0x04, 0xC1, 0x00, 0x03 });

            Assert.Equal("Ofen reparieren", Phone.Screen<OrderDetailView>().Title);
        }

        [Fact]
        public void OrderDetailShowsChecklistsAndTasksAndMarksTheRunningTask()
        {
            OpenPumpOrder();
            // The detail shows no menu until the order runs. Starting it through the time service
            // refreshes the menu without reopening the screen.
            Assert.Empty(Phone.MenuTitles());
            Assert.True(Mvx.Resolve<ITimeService>().StartOrder(1).Result);
            Assert.Equal(new[] { "Fertig", "Lieferschein" }, Phone.MenuTitles());

            StartTravelTask();

            // The saved task is marked running with the plus icon and a start of "0:00 h". The
            // other task row shows minus.
            var rows = Phone.Rows(Resource.Id.orderDetailList);
            Assert.Equal(new[] { "Sicherheit", "Anfahrt", "Sichtprüfung" }, rows.Select(r => Phone.Text(r, Resource.Id.taskName)));
            Assert.Equal(Resource.Drawable.plus, rows[1].FindViewById<ImageView>(Resource.Id.activeIcon).DrawableId);
            Assert.Equal("0:00 h", Phone.Text(rows[1], Resource.Id.taskStart));
            Assert.Equal(Resource.Drawable.minus, rows[2].FindViewById<ImageView>(Resource.Id.activeIcon).DrawableId);
            Assert.Equal(new[] { "Fertig", "Lieferschein" }, Phone.MenuTitles());
            // The active task instance holds the typed comment and exactly one image.
            var task = Mvx.Resolve<ITimeService>().ActiveTaskInstance;
            Assert.Equal("Dichtung getauscht", task.Comment);
            Assert.Single(Phone.Db.Table<Image>().Where(i => i.TaskInstanceId == task.TaskInstanceId));
        }

        [Fact]
        public void ClosingIsRefusedUntilTheRequiredItemsAreDoneThenTheOrderIsSentOnResend()
        {
            OpenPumpOrder();
            StartTravelTask();

            // On the order detail this menu item closes the order. While required checklist items
            // are open it is refused with an error dialog, and the detail stays on top.
            Phone.Menu(Resource.Id.menu_article_add);
            Phone.Alert("Fehler").Press("Ok");
            Assert.IsType<OrderDetailView>(Device.Top);

            Phone.Tap(Resource.Id.orderDetailList, 0);
            Assert.Equal("Sicherheit", Phone.Screen<CheckListView>().Title);
            TickItem(0, "Hauptschalter aus");
            var rows = Phone.Rows(Resource.Id.listView);
            // A done item shows text in textView1, and an open one shows an empty string.
            Assert.NotEqual("", Phone.Text(rows[0], Resource.Id.textView1));
            Assert.Equal("", Phone.Text(rows[1], Resource.Id.textView1));
            // Item 2 is finished with an empty comment. Closing then succeeds with item 1 still
            // open.
            TickItem(2, "");
            Device.Top.Finish();

            Phone.Screen<OrderDetailView>();
            Phone.Menu(Resource.Id.menu_article_add);
            Phone.Screen<OrderView>();
            // Closing returns to the order list and clears the active order.
            Assert.Null(Mvx.Resolve<ITimeService>().ActiveOrderInstance);

            Phone.Menu(Resource.Id.action_sent);
            Phone.Screen<SentView>();
            // Red marks an order that is closed but not yet sent.
            Assert.Equal(Resource.Drawable.red, Phone.Rows(Resource.Id.sentList)[0].FindViewById<ImageView>(Resource.Id.sentIcon).DrawableId);
            var orders = Phone.Server.Of("orderinstance").Count;
            var items = Phone.Server.Of("checklistiteminstance").Count;
            var images = Phone.Server.Images.Count;
            // Syncing from the sent list lands back on the order list.
            Phone.Menu(Resource.Id.action_sync);

            Phone.Screen<OrderView>();
            Phone.Wait(() => Phone.Db.Table<OrderInstance>().Single().Sent, "order sent");
            Assert.Equal(orders + 1, Phone.Server.Of("orderinstance").Count);
            // The posted status is an int, turned into its name through OrderStatus.
            Assert.Equal("Completed", ((OrderStatus)(int)Phone.Server.Of("orderinstance").Last()["Status"]).ToString());
            // Two item posts, one for each ticked item.
            Assert.Equal(items + 2, Phone.Server.Of("checklistiteminstance").Count);
            Assert.Equal("Dichtung getauscht", (string)Phone.Server.Of("taskinstance").Last()["Comment"]);
            Assert.Equal(images + 1, Phone.Server.Images.Count);
            // The task photo is uploaded bound to its task instance.
            Assert.True(Phone.Server.Images.Last().ContainsKey("TaskInstanceId"));

            Phone.Menu(Resource.Id.action_sent);
            // After sending the icon is green and the sent list offers no menu.
            Assert.Equal(Resource.Drawable.green, Phone.Rows(Resource.Id.sentList)[0].FindViewById<ImageView>(Resource.Id.sentIcon).DrawableId);
            Assert.Empty(Phone.MenuTitles());

            Phone.Tap(Resource.Id.sentList, 0);
            Assert.Equal("Pumpe warten", Phone.Screen<SentDetailView>().Title);
            // The sent detail lists the task and the two ticked items, not the checklist itself.
            Assert.Equal(new[] { "Anfahrt", "Anlage abgeschaltet", "Schutzkleidung getragen" }, Phone.Rows(Resource.Id.orderDetailList).Select(r => Phone.Text(r, Resource.Id.taskName)));
            Phone.Tap(Resource.Id.orderDetailList, 0);
            Phone.Screen<TaskView>();
            Assert.Equal("Dichtung getauscht", Phone.View<EditText>(Resource.Id.taskComment).Text);
            // The task keeps its comment and photo but cannot be edited, and no menu is offered.
            Assert.False(Phone.View<EditText>(Resource.Id.taskComment).Enabled);
            Assert.Equal(1, Phone.View<GridView>(Resource.Id.imageGrid).Adapter.Count);
            Assert.Empty(Phone.MenuTitles());
            Device.Top.Finish();
            Phone.Tap(Resource.Id.orderDetailList, 1);
            Assert.Equal("Anlage abgeschaltet", Phone.Screen<CheckListItemView>().Title);
            Assert.Equal("Hauptschalter aus", Phone.View<EditText>(Resource.Id.commentEditText).Text);
            // The item keeps its comment and result, again without a menu.
            Assert.True(Phone.View<ToggleButton>(Resource.Id.resultSwitch).Checked);
            Assert.Empty(Phone.MenuTitles());
        }

        [Fact]
        public void PhotoOfAChecklistItemStartsTheOrderAndMarksTheItemDone()
        {
            OpenPumpOrder();
            // Checklist row 0, then its item row 1, without starting the order first.
            Phone.Tap(Resource.Id.orderDetailList, 0);
            Phone.Tap(Resource.Id.listView, 1);
            Phone.Screen<CheckListItemView>();

            Phone.Menu(Resource.Id.task_item_camera);

            Phone.Wait(() => Phone.View<GridView>(Resource.Id.CheckListGallery).Adapter.Count == 1, "photo in the gallery");
            // Taking the photo started order 1.
            Assert.Equal(1, Mvx.Resolve<ITimeService>().ActiveOrderInstance.ParentOrderId);
            Device.Top.Finish();
            // Back on the checklist, item 1 now shows as done.
            Assert.NotEqual("", Phone.Text(Phone.Rows(Resource.Id.listView)[1], Resource.Id.textView1));
        }
    }
}
