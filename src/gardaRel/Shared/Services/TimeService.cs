/*
 * Tracks one running work-time booking, order instance and task instance, holds each in a property
 * and writes every change to SQLite at once. Starting a task depends on its order: StartTask
 * starts or switches the order through StartOrder. StartOrder asks the user over the messenger
 * before it interrupts another order. Both StopOrder and InterruptOrder go through EndOrder, which
 * stops the running task first. Every order start or end publishes an OrderStateChangedMessage.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.Messenger;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;

namespace gardaRel.Shared.Services
{
    /// <summary>
    /// Keeps the running work time, order instance and task instance in the database; what runs is
    /// read back when the service is created, so a restart keeps it.
    /// </summary>
    public class TimeService : ITimeService
    {
        private readonly ISQLiteConnection _conn;
        private readonly IMvxMessenger _messenger;

        public WorkTimeBooking ActiveWorkTime { get; private set; }
        public TaskInstance ActiveTaskInstance { get; private set; }
        public OrderInstance ActiveOrderInstance { get; private set; }

        public TimeService()
        {
            // Dependencies are resolved from the Mvx container here, so they must be registered
            // before the service is built.
            _conn = Mvx.Resolve<ISQLiteConnectionFactory>().Create(SharedConstants.DbName);
            _messenger = Mvx.Resolve<IMvxMessenger>();

            // If several rows match, the first one the query returns is taken, because the rows
            // are not ordered.
            ActiveWorkTime = _conn.Table<WorkTimeBooking>().Where(x => x.StopTime == null).FirstOrDefault();
            ActiveOrderInstance = _conn.Table<OrderInstance>().Where(x => x.Status == OrderStatus.InProgress).FirstOrDefault();
            // The running task is looked up only within the running order instance.
            if (ActiveOrderInstance != null)
            {
                var orderInstanceId = ActiveOrderInstance.OrderInstanceId;
                ActiveTaskInstance = _conn.Table<TaskInstance>().Where(x => x.OrderInstanceId == orderInstanceId && x.StopTime == null).FirstOrDefault();
            }
        }

        private int EmployeeId
        {
            get
            {
                // This is resolved on each read, so a booking or order instance gets the employee
                // signed in at that moment, or 0 when no one is signed in.
                var employee = Mvx.Resolve<ILoginService>().CurrentEmployee;
                return employee == null ? 0 : employee.EmployeeId;
            }
        }

        /// <summary>
        /// Ends the running booking first, so only one kind runs at a time.
        /// </summary>
        public async Task<bool> StartWorkTime(TimeType type)
        {
            // StopWorkTime runs first, so the old booking is closed and written before the new one
            // replaces it in ActiveWorkTime.
            await StopWorkTime();
            ActiveWorkTime = new WorkTimeBooking { Type = type, StartTime = DateTime.Now, EmployeeId = EmployeeId };
            // sqlite-net fills the AutoIncrement WorkTimeBookingId on insert, and the later Update
            // in StopWorkTime needs that id to find the row.
            _conn.Insert(ActiveWorkTime);
            return true;
        }

        public Task<bool> SwitchWorkTime(TimeType type)
        {
            return StartWorkTime(type);
        }

        /// <summary>
        /// With no booking running there is nothing left to end, which counts as done.
        /// </summary>
        public async Task<bool> StopWorkTime()
        {
            if (ActiveWorkTime != null)
            {
                ActiveWorkTime.StopTime = DateTime.Now;
                _conn.Update(ActiveWorkTime);
                ActiveWorkTime = null;
            }
            return true;
        }

        public async Task<bool> StartTask(int taskId, int orderId)
        {
            // StartOrder is called only when no order runs or a different one does; it may ask the
            // user and fail, and then no task is started.
            if ((ActiveOrderInstance == null || ActiveOrderInstance.ParentOrderId != orderId) && !await StartOrder(orderId))
            {
                return false;
            }
            // StopTask returns false when no task runs, and that result is ignored here.
            await StopTask();

            // Models.Task is qualified because System.Threading.Tasks.Task is also in scope.
            var task = _conn.Find<Models.Task>(taskId);
            ActiveTaskInstance = new TaskInstance
            {
                ParentTaskId = taskId,
                OrderInstanceId = ActiveOrderInstance.OrderInstanceId,
                TaskShortText = task.ShortText,
                Comment = "",
                StartTime = DateTime.Now
            };
            _conn.Insert(ActiveTaskInstance);
            return true;
        }

        public async Task<bool> StopTask()
        {
            // Returns false when nothing ran, unlike StopWorkTime, which counts that case as done.
            if (ActiveTaskInstance == null)
            {
                return false;
            }
            ActiveTaskInstance.StopTime = DateTime.Now;
            _conn.Update(ActiveTaskInstance);
            ActiveTaskInstance = null;
            return true;
        }

        public void SetTaskComment(string newComment)
        {
            if (ActiveTaskInstance == null)
            {
                return;
            }
            ActiveTaskInstance.Comment = newComment;
            _conn.Update(ActiveTaskInstance);
        }

        /// <summary>
        /// Another active order is interrupted only once the user agrees; the order's interrupted
        /// instance goes on, else a new instance starts.
        /// </summary>
        public async Task<bool> StartOrder(int orderId)
        {
            if (ActiveOrderInstance != null)
            {
                // Starting the order that already runs changes nothing and publishes no message.
                if (ActiveOrderInstance.ParentOrderId == orderId)
                {
                    return true;
                }
                // AskSwitchOrder runs first, so the current order is interrupted only after a yes;
                // a no leaves it running.
                if (!await AskSwitchOrder() || !await InterruptOrder())
                {
                    return false;
                }
            }

            // A resumed instance keeps its first StartTime, and the StopTime set at its
            // interruption stays until EndOrder writes a new one.
            var instance = _conn.Table<OrderInstance>().Where(x => x.ParentOrderId == orderId && x.Status == OrderStatus.Interrupted).FirstOrDefault();
            if (instance == null)
            {
                instance = new OrderInstance
                {
                    ParentOrderId = orderId,
                    ShortText = _conn.Find<Order>(orderId).ShortText,
                    EmployeeId = EmployeeId,
                    StartTime = DateTime.Now,
                    Status = OrderStatus.InProgress
                };
                _conn.Insert(instance);
            }
            else
            {
                instance.Status = OrderStatus.InProgress;
                _conn.Update(instance);
            }
            ActiveOrderInstance = instance;
            _messenger.Publish(new OrderStateChangedMessage(this));
            return true;
        }

        private async Task<bool> AskSwitchOrder()
        {
            // The subscription is made before the question is published, so an answer sent
            // synchronously during Publish is not missed; TrySetResult keeps only the first
            // answer, and the await below has no timeout.
            var answer = new TaskCompletionSource<bool>();
            var token = _messenger.Subscribe<SwitchOrderConfirmationResponseMessage>(msg => answer.TrySetResult(msg.Confirmed));
            _messenger.Publish(new SwitchOrderConfirmationMessage(ActiveOrderInstance.ShortText, this));
            var confirmed = await answer.Task;
            _messenger.Unsubscribe<SwitchOrderConfirmationResponseMessage>(token);
            return confirmed;
        }

        /// <summary>
        /// Refused while a required checklist item of the order has no record in this instance.
        /// </summary>
        public async Task<bool> StopOrder()
        {
            if (ActiveOrderInstance == null)
            {
                return false;
            }
            // Finds the required items of the checklists linked to the order that have no
            // CheckListItemInstance under this instance's CheckListInstance for the same
            // checklist; a record counts whatever its Result. For example, if checklist 5 on order
            // 12 has required items 1 and 2 and instance 40 has a record only for item 1, item 2
            // is returned and the stop is denied. The two parameters bind the order id and then
            // the order instance id.
            var open = _conn.Query<CheckListItem>("SELECT i.* FROM CheckListItem i" +
                " INNER JOIN CheckListCheckListItem cli ON i.CheckListItemId = cli.CheckListItemId" +
                " INNER JOIN OrderCheckLists ocl ON cli.CheckListId = ocl.CheckListId" +
                " WHERE ocl.OrderId = ? AND i.Required = 1 AND NOT EXISTS (SELECT 1 FROM CheckListItemInstance r" +
                " INNER JOIN CheckListInstance c ON r.CheckListInstanceId = c.CheckListInstanceId" +
                " WHERE c.OrderInstanceId = ? AND c.ParentCheckListId = cli.CheckListId AND r.ParentCheckListItemId = i.CheckListItemId)",
                ActiveOrderInstance.ParentOrderId, ActiveOrderInstance.OrderInstanceId);
            if (open.Count > 0)
            {
                _messenger.Publish(new OrderStopDeniedMessage(OrderStopDeniedReason.NotAllRequiredChk, this));
                return false;
            }
            return await EndOrder(OrderStatus.Completed);
        }

        public Task<bool> InterruptOrder()
        {
            if (ActiveOrderInstance == null)
            {
                // Task is qualified here because Models.Task is also in scope.
                return System.Threading.Tasks.Task.FromResult(false);
            }
            return EndOrder(OrderStatus.Interrupted);
        }

        private async Task<bool> EndOrder(OrderStatus status)
        {
            // The task is stopped while ActiveOrderInstance is still set, so the task's StopTime
            // is written before the order's.
            await StopTask();
            ActiveOrderInstance.Status = status;
            ActiveOrderInstance.StopTime = DateTime.Now;
            _conn.Update(ActiveOrderInstance);
            ActiveOrderInstance = null;
            _messenger.Publish(new OrderStateChangedMessage(this));
            return true;
        }
    }
}
