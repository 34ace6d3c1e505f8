/*
 * Shows the items of one check list for an order, marking an item done when a matching item
 * instance exists for that order's active or interrupted run. Init stores the list and order ids,
 * Start opens the database connection and runs LoadList, and each ReloadMessage runs LoadList
 * again so changes made on other screens appear. LoadList publishes a fresh sorted Items list, and
 * selecting an entry opens the item screen with the item, list and order ids.
 */
using System;
using System.Collections.Generic;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using gardaRel.Shared.Models;
using gardaRel.Shared.DisplayModels;
using gardaRel.Shared.Services;
using gardaRel.Shared.Messages;
using System.Linq;
using System.Windows.Input;

namespace gardaRel.Shared.ViewModels
{
    public class CheckListViewModel : MvxViewModel
    {
        private int _parentId;
        private int _parentOrderId;
        private List<CheckListDisplay> _items;
        private CheckList _parentList;
        private ISQLiteConnection _conn;
        private MvxCommand<CheckListDisplay> _itemSelectedCommand;
        /// <summary>
        /// The messenger keeps a subscription only while its token is referenced, so the token is
        /// held in a field for the view model's lifetime.
        /// </summary>
        private MvxSubscriptionToken _token;

        public CheckList List
        {
            get { return _parentList; }
            private set
            {
                _parentList = value;
            }
        }

        public List<CheckListDisplay> Items
        {
            get { return _items; }
            set
            {
                if (!Equals(value, _items))
                {
                    _items = value;
                    RaisePropertyChanged(() => Items);
                }
            }
        }

        private ITimeService _time;
        public CheckListViewModel(ITimeService time, IMvxMessenger messenger)
        {
            _time = time;
            _token = messenger.Subscribe<ReloadMessage>(msg => LoadList());

        }

        /// <summary>
        /// Receives the navigation parameters before Start; every LoadList call uses both ids, and
        /// both are passed on when an item is selected.
        /// </summary>
        public void Init(int checkListId, int orderId)
        {
            _parentId = checkListId;
            _parentOrderId = orderId;
        }

        public override void Start()
        {
            base.Start();
            var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
            _conn = factory.Create(SharedConstants.DbName);

            LoadList();
        }

        public System.Windows.Input.ICommand ItemSelectedCommand
        {
            get
            {
                _itemSelectedCommand = _itemSelectedCommand ??
                                       new MvxCommand<CheckListDisplay>(DoSelectOrderItem);
                return _itemSelectedCommand;
            }
        }

        private void DoSelectOrderItem(CheckListDisplay cl)
        {
            ShowViewModel<CheckListItemViewModel>(new { checkListItemId = cl.Id, checkListId = _parentId, orderId = _parentOrderId });
        }

        private void LoadList()
        {
            var allItems = _conn.Query<CheckListItem>("SELECT c.* FROM CheckListItem c INNER JOIN CheckListCheckListItem cl ON c.CheckListItemId = cl.CheckListItemId WHERE cl.CheckListId = ?", _parentId);
            // Single throws if no check list row has this id.
            List = _conn.Table<CheckList>().Single(x => x.CheckListId == _parentId);

            var checkedItems = new List<CheckListItemInstance>();

            // The active run supplies the checked state only when it belongs to this order.
            // Otherwise, including when another order is active, the interrupted run of this order
            // is used. With neither, every item shows as not done.
            if (_time.ActiveOrderInstance != null && _time.ActiveOrderInstance.ParentOrderId == _parentOrderId)
            {
                var checkList = _conn.Find<CheckListInstance>(x => x.ParentCheckListId == _parentId && x.OrderInstanceId == _time.ActiveOrderInstance.OrderInstanceId);
                if (checkList != null)
                {
                    checkedItems = _conn.Query<CheckListItemInstance>("SELECT cli.* FROM CheckListItemInstance cli INNER JOIN CheckListInstance ci ON cli.CheckListInstanceId = ci.CheckListInstanceId WHERE ci.OrderInstanceId = ? AND cli.CheckListInstanceId = ?", _time.ActiveOrderInstance.OrderInstanceId, checkList.CheckListInstanceId);
                }
            }
            else
            {
                // SingleOrDefault throws if this order has more than one interrupted instance.
                var interrupted = _conn.Table<OrderInstance>().SingleOrDefault(x => x.ParentOrderId == _parentOrderId && x.Status == OrderStatus.Interrupted);
                if (interrupted != null)
                {
                    var checkList = _conn.Find<CheckListInstance>(x => x.ParentCheckListId == _parentId && x.OrderInstanceId == interrupted.OrderInstanceId);
                    if (checkList != null)
                    {
                        checkedItems = _conn.Query<CheckListItemInstance>("SELECT cli.* FROM CheckListItemInstance cli INNER JOIN CheckListInstance ci ON cli.CheckListInstanceId = ci.CheckListInstanceId WHERE ci.OrderInstanceId = ? AND cli.CheckListInstanceId = ?", interrupted.OrderInstanceId, checkList.CheckListInstanceId);
                    }
                }
            }

            var items = new List<CheckListDisplay>();
            foreach (var checkListItem in allItems)
            {
                // An item counts as done when an item instance points at it, and two instances for
                // the same item make SingleOrDefault throw. For example, with items A, B and C and
                // one instance for B, only B gets Done true along with that instance's Timestamp.
                var done = checkedItems.SingleOrDefault(x => x.ParentCheckListItemId == checkListItem.CheckListItemId);

                items.Add(new CheckListDisplay
                    {
                        Id = checkListItem.CheckListItemId,
                        Name = checkListItem.ShortText,
                        Required = checkListItem.Required,
                        Done = done != null,
                        Timestamp = done != null ? (DateTime?)done.Timestamp : null
                    });
            }

            // Sorting builds a new list each time, so the setter's reference check always sees a
            // change and the view is notified.
            Items = items.OrderBy(n => n.Name).ToList();
        }
    }
}
