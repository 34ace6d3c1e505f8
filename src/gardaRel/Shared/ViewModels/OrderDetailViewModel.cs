/*
 * Shows the tasks and check lists linked to one order, marks the task the time service reports as
 * running for this order, and opens the task or check list screen when an item is picked. Init
 * receives the order id, then Start loads the order and builds the list. A reload subscription
 * made in the constructor rebuilds the list whenever a reload message arrives. CloseOrder asks the
 * time service to stop the order and, on success, publishes a reload message and closes this
 * screen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using gardaRel.Shared.DisplayModels;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;
using Task = gardaRel.Shared.Models.Task;

namespace gardaRel.Shared.ViewModels
{
	public class OrderDetailViewModel : MvxViewModel
	{
		/// <summary>
		/// Set by Init and used by every query and navigation below.
		/// </summary>
		private int _orderId;
		private ISQLiteConnection _conn;
		private Order _currentOrder;
		public Order CurrentOrder
		{
			get { return _currentOrder; }
		}

		private List<Task> _tasks;
		private List<CheckList> _checkLists; 
		private List<OrderDetailDisplay> _details;

		public List<OrderDetailDisplay> Details
		{
			get { return _details; }
			set
			{
				if (!Equals(value, _details))
				{
					_details = value;
					RaisePropertyChanged(() => Details);
				}
			}
		}

		private MvxCommand<OrderDetailDisplay> _itemSelectedCommand;
		public ICommand ItemSelectedCommand
		{
			get // ist null bevor gefüllt
			{
				_itemSelectedCommand = _itemSelectedCommand ?? new MvxCommand<OrderDetailDisplay>(DoSelectOrderItem);
				return _itemSelectedCommand;
			}
		}

		private readonly ITimeService _time;
		private MvxSubscriptionToken _token;
		private IMvxMessenger _messenger;

		public OrderDetailViewModel(ITimeService time, IMvxMessenger messenger)
		{
			_time = time;
			_messenger = messenger;
			// The subscription is made here, before Start has opened the connection that
			// OnReloadMessage uses.
			_token = messenger.Subscribe<ReloadMessage>(OnReloadMessage);
		}

		public void Init(int orderId)
		{
			_orderId = orderId;
		}

		public override void Start()
		{
			base.Start();
			var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
			_conn = factory.Create(SharedConstants.DbName);
			// Single throws if no order has this id.
			_currentOrder = _conn.Table<Order>().Single(x => x.OrderId == _orderId);
			LoadOrderDetailDisplay();
		}

		private void DoSelectOrderItem(OrderDetailDisplay detail)
		{
			// Running and stopped tasks open the same task screen; any other type does nothing.
			switch (detail.Type)
			{
				case OrderDetailType.TaskRunning:
				case OrderDetailType.TaskNotRunning:
					ShowViewModel<TaskViewModel>(new { taskId = detail.Id, orderId = _orderId});
					break;

				case OrderDetailType.CheckList:
					ShowViewModel<CheckListViewModel>(new { checkListId = detail.Id, orderId = _orderId });
					break;

				default:
					return;
			}
		}

		private void OnReloadMessage(ReloadMessage obj)
		{
			LoadOrderDetailDisplay();
		}

		private void LoadOrderDetailDisplay()
		{

			// Tasks and check lists reach the order through the OrderTasks and OrderCheckLists
			// link tables, with the order id bound to the "?" parameter.
			_tasks = _conn.Query<Task>(@"SELECT Task.* FROM Task INNER JOIN OrderTasks ON Task.TaskId = OrderTasks.TaskId WHERE OrderTasks.OrderId = ?", _orderId);
			_checkLists = _conn.Query<CheckList>(@"SELECT CheckList.* FROM CheckList INNER JOIN OrderCheckLists ON CheckList.CheckListId = OrderCheckLists.CheckListId WHERE OrderCheckLists.OrderId = ?", _orderId);

			// The running task counts only when the active order instance belongs to this order;
			// otherwise no task is shown as running.
			var activeTask = (_time.ActiveTaskInstance != null) && (_time.ActiveOrderInstance != null) && (_time.ActiveOrderInstance.ParentOrderId == _orderId) ? _time.ActiveTaskInstance : null;

			// Example: with an active task whose ParentTaskId is 7, task 7 gets TaskRunning and
			// the active start time, and every other task gets TaskNotRunning with no start time.
			var details =
				_tasks.Select(task => new {task, isActiveTask = activeTask != null && activeTask.ParentTaskId == task.TaskId})
					.Select(t => new OrderDetailDisplay {Name = t.task.ShortText, StartTime = t.isActiveTask ? activeTask.StartTime : null, Id = t.task.TaskId, Type = t.isActiveTask ? OrderDetailType.TaskRunning : OrderDetailType.TaskNotRunning}).ToList();
			details.AddRange(_checkLists.Select(checkList => new OrderDetailDisplay {Name = checkList.Name, StartTime = null, Id = checkList.CheckListId, Type = OrderDetailType.CheckList }));
			// Items are grouped by the order of the OrderDetailType values, then sorted by name
			// within each group.
			Details = details.OrderBy(t=>t.Type).ThenBy(n=>n.Name).ToList();


		}

		public void DisplayDeliveryNote()
		{
			// The delivery note is opened for the order instance that is running right now.
			ShowViewModel<DeliveryNoteViewModel>(new { orderId = _orderId, orderInstanceId = _time.ActiveOrderInstance.OrderInstanceId });
		}

		/// <summary>
		/// True only when the time service has an active order instance whose parent order is this
		/// one.
		/// </summary>
		public bool IsActive()
		{
			// wenn kein active order
			// oder active order aber nicht derselbe wie diese order
			return (_time.ActiveOrderInstance != null) && (_time.ActiveOrderInstance.ParentOrderId == _currentOrder.OrderId);
		}
		public void CloseOrder()
		{
			_time.StopOrder().ContinueWith(task =>
				                               {
					                               // A false result ends here, with no reload message
					                               // and no close.
					                               if (!task.Result)
					                               {
						                               // hmm, irgendwas ist hier falsch gelaufen
						                               return;
					                               }
					                               // muss, da OrderListe an dieser stelle im Backstack dargestellt wird
					                               // und im OnResume aktualisierung erfolgt und von dort aus geschlossen 
					                               _messenger.Publish(new ReloadMessage(this));
					                               Close(this);
				                               });
		}
	}
}
