/*
 * Shows the task and checklist-item instances recorded under one sent order instance and opens the
 * chosen one read-only. Init stores the instance id, then Start opens the database, loads
 * CurrentOrder and builds Details. LoadOrderInstance keeps the loaded tasks and checklist items in
 * fields so that DoSelectOrderItem can map a selected row back to its record by id.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.ViewModels;
using gardaRel.Shared.DisplayModels;
using System.Windows.Input;
using gardaRel.Shared.Models;

namespace gardaRel.Shared.ViewModels
{
    public class SentDetailViewModel : MvxViewModel
    {
        private int _orderInstanceId;
        private ISQLiteConnection _conn;
        /// <summary>
        /// Filled by LoadOrderInstance and searched by DoSelectOrderItem, so both lists must be
        /// loaded before any row can be selected.
        /// </summary>
        private List<TaskInstance> _tasks;
        private List<CheckListItemInstance> _checkListItems;

        private MvxCommand<OrderDetailDisplay> _itemSelectedCommand;
        private List<OrderDetailDisplay> _details;

        public List<OrderDetailDisplay> Details
        {
            get { return _details; }
            set
            {
                if (Equals(value, _details)) return;
                _details = value;
                RaisePropertyChanged(() => Details);
            }
        }

        public ICommand ItemSelectedCommand
        {
            get 
            {
                _itemSelectedCommand = _itemSelectedCommand ?? new MvxCommand<OrderDetailDisplay>(DoSelectOrderItem);
                return _itemSelectedCommand;
            }
        }

        public OrderInstance CurrentOrder { get; private set; }

        public void Init(int orderInstanceId)
        {
            _orderInstanceId = orderInstanceId;
        }

        public override void Start()
        {
            base.Start();

            var factory = Mvx.Resolve<ISQLiteConnectionFactory>();

            _conn = factory.Create(SharedConstants.DbName);
            // Find returns null when no instance has this id; the detail list is built from the id
            // either way.
            CurrentOrder = _conn.Find<OrderInstance>(x => x.OrderInstanceId == _orderInstanceId);

            LoadOrderInstance();
        }

        /// <summary>
        /// The row's Type picks which list its Id is looked up in, because task and checklist ids
        /// come from separate tables and may repeat. Single throws if the id is absent from that
        /// list.
        /// </summary>
        private void DoSelectOrderItem(OrderDetailDisplay order)
        {
            if (order.Type == OrderDetailType.CheckList)
            {
                var checkListItem = _checkListItems.Single(x => x.CheckListItemInstanceId == order.Id);
                // With readOnly true the sent record named by checkListInstanceId opens for viewing
                // only; the order ids are not read.
                ShowViewModel<CheckListItemViewModel>(new { checkListInstanceId = checkListItem.CheckListItemInstanceId, parentOrderId = 0, taskOrderId = 0, readOnly = true });
            }
            else
            {
                var task = _tasks.Single(x => x.TaskInstanceId == order.Id);
                // The task screen receives the template task id plus the sent instance id, opened
                // read-only.
                ShowViewModel<TaskViewModel>(new { taskId = task.ParentTaskId, orderId = 1, taskInstanceId = task.TaskInstanceId, readOnly = true });
            }
        }

        private void LoadOrderInstance()
        {
            _tasks = _conn.Table<TaskInstance>().Where(x => x.OrderInstanceId == _orderInstanceId).ToList();
            // Checklist items are reached through their checklist, which carries the order
            // instance id.
            _checkListItems = _conn.Query<CheckListItemInstance>("SELECT cli.* FROM CheckListItemInstance cli INNER JOIN CheckListInstance cl ON cli.CheckListInstanceId = cl.CheckListInstanceId" +
                                                                  " WHERE cl.OrderInstanceId = ?", _orderInstanceId);

            // Capacity is the total row count. Tasks come first, then checklist items, each in
            // query order.
            var details = new List<OrderDetailDisplay>(_tasks.Count + _checkListItems.Count);

            // Every task row gets TaskNotRunning, which DoSelectOrderItem handles like any type
            // other than CheckList.
            details.AddRange(_tasks.Select(task => new OrderDetailDisplay {Id = task.TaskInstanceId, Name = task.TaskShortText, Type = OrderDetailType.TaskNotRunning }));
            details.AddRange(_checkListItems.Select(checkListItem => new OrderDetailDisplay { Id = checkListItem.CheckListItemInstanceId, Name = checkListItem.CheckListPointShortText, Type = OrderDetailType.CheckList }));

            Details = details;
        }
    }
}
