/*
 * Exercises the time service as the program registers it, with results checked against Phone.Db.
 * Order switching goes through the messenger: a subscriber records the order name from each
 * SwitchOrderConfirmationMessage and publishes a response carrying the current answer, so a switch
 * can be refused and then accepted. Other facts check that stopping an order counts only checklist
 * items recorded in its own instance, and that a relaunch on the same device reports the same
 * order, task and work time.
 */
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using gardaRel.Droid;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;
using Xunit;

namespace gardaRel.Tests
{
    /// <summary>
    /// The time service's rules, through the program's own registrations.
    /// </summary>
    public class TimeServiceTests
    {
        [Fact]
        public void SwitchingOrdersIsAskedAndAnsweredBothWaysAndTheInterruptedOrderGoesOn()
        {
            Phone.SignInAndImport();
            var time = Mvx.Resolve<ITimeService>();
            var messenger = Mvx.Resolve<IMvxMessenger>();
            // The subscriber reads this when it replies, so flipping it before a later StartOrder
            // changes the answer.
            var answer = false;
            string asked = null;
            var token = messenger.Subscribe<SwitchOrderConfirmationMessage>(msg =>
            {
                asked = msg.OrderName;
                messenger.Publish(new SwitchOrderConfirmationResponseMessage(answer, this));
            });

            Assert.True(time.StartTask(1, 1).Result);
            var first = time.ActiveOrderInstance.OrderInstanceId;
            Assert.Null(asked);

            // A refusal returns false and leaves the first instance and its task running.
            Assert.False(time.StartOrder(3).Result);
            Assert.Equal("Pumpe warten", asked);
            Assert.Equal(first, time.ActiveOrderInstance.OrderInstanceId);
            Assert.NotNull(time.ActiveTaskInstance);

            answer = true;
            Assert.True(time.StartOrder(3).Result);
            Assert.Equal(3, time.ActiveOrderInstance.ParentOrderId);
            Assert.Null(time.ActiveTaskInstance);
            // Accepting marks the first instance Interrupted, gives its only task instance a stop
            // time and leaves no task active.
            Assert.Equal(OrderStatus.Interrupted, Phone.Db.Find<OrderInstance>(first).Status);
            Assert.NotNull(Phone.Db.Table<TaskInstance>().Single().StopTime);

            // Going back to order 1 is confirmed too, and it resumes the same instance as
            // InProgress instead of creating a new one.
            Assert.True(time.StartOrder(1).Result);
            Assert.Equal("Ofen reparieren", asked);
            Assert.Equal(first, time.ActiveOrderInstance.OrderInstanceId);
            Assert.Equal(OrderStatus.InProgress, Phone.Db.Find<OrderInstance>(first).Status);
            messenger.Unsubscribe<SwitchOrderConfirmationMessage>(token);
        }

        [Fact]
        public void StopCountsOnlyTheRequiredItemsRecordedInTheActiveInstance()
        {
            Phone.SignInAndImport();
            var time = Mvx.Resolve<ITimeService>();
            OrderStopDeniedMessage denied = null;
            var token = Mvx.Resolve<IMvxMessenger>().Subscribe<OrderStopDeniedMessage>(msg => denied = msg);
            Assert.True(time.StartOrder(1).Result);
            var first = time.ActiveOrderInstance.OrderInstanceId;
            // With only item 1 recorded, the stop is denied with NotAllRequiredChk; after item 2
            // it succeeds.
            Phone.RecordItems(first, 1);

            Assert.False(time.StopOrder().Result);
            Assert.Equal(OrderStopDeniedReason.NotAllRequiredChk, denied.Reason);

            Phone.RecordItems(first, 2);
            Assert.True(time.StopOrder().Result);
            Assert.Null(time.ActiveOrderInstance);

            denied = null;
            // The fresh instance of order 1 gets none of the earlier records, so its stop is
            // denied again.
            Assert.True(time.StartOrder(1).Result);
            Assert.NotEqual(first, time.ActiveOrderInstance.OrderInstanceId);
            Assert.False(time.StopOrder().Result);
            Assert.NotNull(denied);
        }

        [Fact]
        public void RestartKeepsWhatRuns()
        {
            Phone.SignInAndImport();
            var time = Mvx.Resolve<ITimeService>();
            Assert.True(time.StartWorkTime(TimeType.WorkTime).Result);
            Assert.True(time.StartTask(2, 1).Result);
            var order = time.ActiveOrderInstance.OrderInstanceId;

            // The newly resolved service must report the same running order, task and work time.
            Phone.Launch(sameDevice: true);

            var restarted = Mvx.Resolve<ITimeService>();
            Assert.NotSame(time, restarted);
            Assert.Equal(order, restarted.ActiveOrderInstance.OrderInstanceId);
            Assert.Equal(2, restarted.ActiveTaskInstance.ParentTaskId);
            Assert.Equal(TimeType.WorkTime, restarted.ActiveWorkTime.Type);
        }
    }
}
