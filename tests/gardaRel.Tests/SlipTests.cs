/*
 * Drives the app through the Phone helper and services resolved from the Mvx container to check
 * two guards. The first fact starts order 3 and steps through three lists to a checklist item
 * view. It opens that view's camera menu entry, answers "Ja" to the "Auftrag beenden?" alert and
 * waits for order 1 to become active. A new StartOrder(3) must then raise the alert again, and
 * "Nein" makes it return false with order 1 still active. The second fact checks that a second
 * import or send, called while the first is pending, returns false and leaves the running flag
 * set.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using Android.Widget;
using Cirrious.CrossCore;
using gardaRel.Droid;
using gardaRel.Droid.Views;
using gardaRel.Shared.Services;
using Xunit;

namespace gardaRel.Tests
{
    /// <summary>
    /// The switch question on a checklist item, and the guards against a second transfer.
    /// </summary>
    public class SlipTests
    {
        [Fact]
        public void ChecklistItemAsksEverySwitchAfterAYes()
        {
            Phone.SignInAndImport();
            var time = Mvx.Resolve<ITimeService>();
            Assert.True(time.StartOrder(3).Result);
            Phone.Tap(Resource.Id.orderList, 2);
            Phone.Tap(Resource.Id.orderDetailList, 0);
            Phone.Tap(Resource.Id.listView, 0);
            Phone.Screen<CheckListItemView>();

            Phone.Menu(Resource.Id.task_item_camera);
            Phone.Alert("Auftrag beenden?").Press("Ja");
            Phone.Wait(() => time.ActiveOrderInstance.ParentOrderId == 1, "order switched");

            // The task is kept pending so the alert can be answered before its Result is read.
            var switched = time.StartOrder(3);
            Phone.Alert("Auftrag beenden?").Press("Nein");
            Assert.False(switched.Result);
            Assert.Equal(1, time.ActiveOrderInstance.ParentOrderId);
        }

        [Fact]
        public void ASecondImportOrSendLeavesTheRunningOneMarked()
        {
            Phone.SignInAndImport();
            var sync = Mvx.Resolve<ISyncService>();
            var time = Mvx.Resolve<ITimeService>();
            Assert.True(time.StartOrder(1).Result);
            Phone.RecordItems(time.ActiveOrderInstance.OrderInstanceId, 1, 2);
            Assert.True(time.StopOrder().Result);

            // Kept pending so the next call overlaps it.
            var import = sync.SyncDevice(1);
            Assert.False(sync.SyncDevice(1).Result);
            Assert.True(sync.IsImportRunning);
            Assert.True(import.Result);
            Assert.False(sync.IsImportRunning);

            var send = sync.SendBookingData();
            Assert.False(sync.SendBookingData().Result);
            Assert.True(sync.IsExportRunning);
            Assert.True(send.Result);
            Assert.False(sync.IsExportRunning);
        }
    }
}
