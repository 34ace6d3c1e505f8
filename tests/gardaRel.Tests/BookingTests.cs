/*
 * Drives the booking screens end to end: delivery notes, expenses, work time and vehicles. Each
 * test launches a fresh device, signs in and imports, then moves between screens by menu ids and
 * list taps. It checks the visible rows, the local database and, for the delivery note and
 * expenses, what the local server received. PickArticle is the shared step for choosing an article
 * from both the delivery note and the expense screen. The expected texts and counts come from the
 * imported data set: two articles, five order-list rows, five work time kinds and two vehicles.
 */
using System;
using System.IO;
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
    /// Delivery notes, expenses, work time and vehicles.
    /// </summary>
    public class BookingTests
    {
        /// <summary>
        /// Expects the article list to open, waits for both articles, and asserts the first row's
        /// text so a wrong catalogue fails here. It then checks the given row and confirms with the
        /// add menu item. Callers then expect their own screen again.
        /// </summary>
        private static void PickArticle(int row, string firstArticle)
        {
            Phone.Screen<ArticleListView>();
            Phone.Wait(() => Phone.Rows(Resource.Id.listView).Count == 2, "articles loaded");
            Assert.Equal(firstArticle, Phone.Text(Phone.Rows(Resource.Id.listView).First(), Resource.Id.textView1));
            // The row is selected through the list's checked state rather than a tap, and the add
            // menu item carries that choice back.
            Phone.View<ListView>(Resource.Id.listView).SetItemChecked(row, true);
            Phone.Menu(Resource.Id.menu_article_add);
        }

        [Fact]
        public void DeliveryNoteTakesArticlesCountsDetailsAndASignatureThenLocksAndIsSent()
        {
            Phone.SignInAndImport();
            // Row 0 of the order list is a header, so row 1 is the first own order. Saving its
            // second detail row returns to the order detail with the delivery note menu available.
            Phone.Tap(Resource.Id.orderList, 1);
            Phone.Tap(Resource.Id.orderDetailList, 1);
            Phone.Menu(Resource.Id.action_save);
            Phone.Screen<OrderDetailView>();
            Phone.Menu(Resource.Id.expense_menu_edit);
            // Closing the delivery note and opening it again checks that the menu entry still
            // works after a return.
            Phone.Screen<DeliveryNoteView>().Finish();
            Phone.Menu(Resource.Id.expense_menu_edit);
            Phone.Screen<DeliveryNoteView>();

            Phone.Menu(Resource.Id.menu_deliverynote_add);
            // Same round trip for the article list: cancelling it must leave the add entry usable.
            Phone.Screen<ArticleListView>().Finish();
            Phone.Menu(Resource.Id.menu_deliverynote_add);
            PickArticle(0, "Dichtung 20 mm");
            Phone.Screen<DeliveryNoteView>();
            // A single row with count 1 is the default for a newly picked article.
            var row = Phone.Rows(Resource.Id.listView).Single();
            Assert.Equal("1", Phone.Text(row, Resource.Id.delItemNum));
            // Setting the text alone is enough. The next lines read the booking straight from the
            // database with Number 2, so the change is stored without any save action.
            row.FindViewById<EditText>(Resource.Id.delItemNum).Text = "2";
            var booking = Phone.Db.Table<ArticleBooking>().Single();
            Assert.Equal(2, booking.Number);
            Assert.Equal(4006381333931, booking.ArticleEan);
            Assert.Equal("Anna Berger", booking.EmployeeName);

            // Tapping the booking's row opens the comment screen for that booking.
            Phone.Tap(Resource.Id.listView, 0);
            Phone.Screen<DeliveryNoteCommentView>();
            Phone.Type(Resource.Id.textView2, "Bitte nachbestellen");
            Phone.Menu(Resource.Id.menu_deliverynote_save);
            Phone.Screen<DeliveryNoteView>();
            // The count is changed after the comment is saved. The two asserts read the same
            // single booking, so saving the comment neither overwrote the count nor added a second
            // booking.
            Phone.Rows(Resource.Id.listView).Single().FindViewById<EditText>(Resource.Id.delItemNum).Text = "3";
            Assert.Equal("Bitte nachbestellen", Phone.Db.Table<ArticleBooking>().Single().Comment);
            Assert.Equal(3, Phone.Db.Table<ArticleBooking>().Single().Number);

            // Taking the signature and saving locks the note: the list is disabled, no menu
            // remains, and the note points to a stored signature image (id not 0).
            Phone.Menu(Resource.Id.menu_deliverynote_signature);
            Phone.Menu(Resource.Id.menu_deliverynote_save);
            Assert.False(Phone.View<ListView>(Resource.Id.listView).Enabled);
            Assert.Empty(Phone.MenuTitles());
            var note = Phone.Db.Table<DeliveryNoteBooking>().Single();
            Assert.NotEqual(0, note.SignatureImageId);
            // Reopening the note from the order detail must still show it locked.
            Device.Top.Finish();
            Phone.Menu(Resource.Id.expense_menu_edit);
            Assert.False(Phone.Screen<DeliveryNoteView>().FindViewById<ListView>(Resource.Id.listView).Enabled);

            Device.Top.Finish();
            // On the order detail this menu item closes the order, which returns to the order
            // list.
            Phone.Menu(Resource.Id.menu_article_add);
            Phone.Screen<OrderView>();
            Phone.Menu(Resource.Id.action_sent);
            // The image count is taken before syncing, so the check at the end counts only this
            // upload.
            var images = Phone.Server.Images.Count;
            Phone.Menu(Resource.Id.action_sync);
            Phone.Wait(() => Phone.Db.Table<OrderInstance>().Single().Sent, "order sent");
            // The last delivery note post must carry exactly one article booking with the final
            // count 3 and the comment.
            var sent = Phone.Server.Of("deliverynote").Last()["ArticleBooking"].AsArray().Single();
            Assert.Equal(4006381333931, (long)sent["ArticleEan"]);
            Assert.Equal(3, (int)sent["Number"]);
            Assert.Equal("Bitte nachbestellen", (string)sent["Comment"]);
            Assert.Equal(images + 1, Phone.Server.Images.Count);
            // The signature is uploaded bound to the order instance rather than to a task.
            Assert.True(Phone.Server.Images.Last().ContainsKey("OrderInstanceId"));
        }

        [Fact]
        public void ADeliveryNoteSignedBeforeAnyArticleOnAFreshDeviceIsKept()
        {
            Phone.SignInAndImport();
            // The order is started through the time service, so the delivery note opens without
            // any task having been saved and before any article exists.
            Assert.True(Mvx.Resolve<ITimeService>().StartOrder(3).Result);
            Phone.Tap(Resource.Id.orderList, 1);
            Phone.Menu(Resource.Id.expense_menu_edit);
            Phone.Screen<DeliveryNoteView>();

            Phone.Menu(Resource.Id.menu_deliverynote_signature);
            Phone.Menu(Resource.Id.menu_deliverynote_save);
            // Exactly one note and one image, linked to each other. The file must lie under the
            // storage root that Launch pointed at this test's own folder.
            var note = Phone.Db.Table<DeliveryNoteBooking>().Single();
            var image = Phone.Db.Table<Image>().Single();
            Assert.Equal(image.ImageId, note.SignatureImageId);
            Assert.True(File.Exists(Path.Combine(Android.OS.Environment.ExternalStorageRoot, "Pictures", "gardaRel", image.Name)));
        }

        [Fact]
        public void ExpensesAreAddedCountedEditedAndFinishedThenSent()
        {
            Phone.SignInAndImport();
            Phone.Menu(Resource.Id.action_expenses);
            // Matched by name because this screen's type is kept internal.
            Phone.Screen("ExpensesView");
            // Closing and reopening, then cancelling the article list, checks that both entries
            // still work after a return.
            Device.Top.Finish();
            Phone.Menu(Resource.Id.action_expenses);
            Phone.Screen("ExpensesView");
            Phone.Menu(Resource.Id.menu_expense_add);
            Phone.Screen<ArticleListView>().Finish();
            Phone.Menu(Resource.Id.menu_expense_add);
            PickArticle(0, "Kilometerpauschale");
            Phone.Screen("ExpensesView");

            // A count of 120 typed into the row is stored at once as the booking's Number.
            Phone.Rows(Resource.Id.listView).Single().FindViewById<EditText>(Resource.Id.expenseCount).Text = "120";
            Assert.Equal(120, Phone.Db.Table<ExpenseBooking>().Single().Number);

            Phone.Tap(Resource.Id.listView, 0);
            Phone.Screen<ExpenseCommentView>();
            Phone.Type(Resource.Id.textView3, "Fahrt zum Kunden");
            Phone.Menu(Resource.Id.action_save);
            Phone.Screen("ExpensesView");
            var expense = Phone.Db.Table<ExpenseBooking>().Single();
            Assert.Equal("Fahrt zum Kunden", expense.Comment);
            // An expense gets today's date.
            Assert.Equal(DateTime.Today, expense.Date);

            // Finishing empties the list but keeps the booking, now flagged Submitted.
            Phone.Menu(Resource.Id.action_finish);
            Assert.Empty(Phone.Rows(Resource.Id.listView));
            Assert.True(Phone.Db.Table<ExpenseBooking>().Single().Submitted);
            Device.Top.Finish();
            // The server count is taken before logout, and logout is what sends the finished
            // expense. The wait expects exactly one more post.
            var sent = Phone.Server.Of("expensebooking").Count;

            Phone.Menu(Resource.Id.action_logout);
            Phone.Wait(() => Phone.Server.Of("expensebooking").Count == sent + 1, "expense sent");
            Assert.Equal(4098765432109, (long)Phone.Server.Of("expensebooking").Last()["ArticleEan"]);
        }

        [Fact]
        public void WorkTimeMarksOnlyTheRunningKindWithItsStart()
        {
            Phone.SignInAndImport();
            Phone.Menu(Resource.Id.action_worktime);
            Phone.Screen<WorkTimeView>();
            // The five kinds, in the order the list shows them.
            Assert.Equal(new[] { "Pause", "Arbeitszeit Normal", "Geschäftsreise", "Bezahlte Abwesenheit", "Urlaub" }, Phone.Rows(Resource.Id.workTimeList).Select(r => Phone.Text(r, Resource.Id.name)));

            // Starting work time (row 1) and then travel (row 2). Each wait polls until that row
            // shows a start of "0:00 h".
            Phone.Tap(Resource.Id.workTimeList, 1);
            Phone.Wait(() => Phone.Text(Phone.Rows(Resource.Id.workTimeList)[1], Resource.Id.startTime) == "0:00 h", "work time running");
            Phone.Tap(Resource.Id.workTimeList, 2);
            Phone.Wait(() => Phone.Text(Phone.Rows(Resource.Id.workTimeList)[2], Resource.Id.startTime) == "0:00 h", "travel running");

            var rows = Phone.Rows(Resource.Id.workTimeList);
            // Only the running kind, travel, shows the plus icon. Work time's start text is
            // cleared, and its booking got a StopTime, so starting travel stopped it.
            Assert.Equal(new[] { Resource.Drawable.warn, Resource.Drawable.warn, Resource.Drawable.plus, Resource.Drawable.warn, Resource.Drawable.warn }, rows.Select(r => r.FindViewById<ImageView>(Resource.Id.activeView).DrawableId));
            Assert.Equal("", Phone.Text(rows[1], Resource.Id.startTime));
            Assert.Equal(TimeType.Travel, Mvx.Resolve<ITimeService>().ActiveWorkTime.Type);
            Assert.NotNull(Phone.Db.Table<WorkTimeBooking>().Single(b => b.Type == TimeType.WorkTime).StopTime);
        }

        [Fact]
        public void VehicleListShowsTheImportedVehicles()
        {
            Phone.SignInAndImport();
            Phone.Menu(Resource.Id.action_vehicles);
            Phone.Screen<VehicleListView>();

            // Name and registration are joined per row, so both the order and the pairing of the
            // two values are checked.
            Assert.Equal(new[] { "VW Caddy|HH-GR 101", "Mercedes Sprinter|HH-GR 202" }, Phone.Rows(Resource.Id.vehicleList).Select(r => Phone.Text(r, Resource.Id.name) + "|" + Phone.Text(r, Resource.Id.vehicleRegistration)));
        }
    }
}
