/*
 * Lists the orders for one employee from the local SQLite database and opens an order's detail
 * screen, chosen either from that list or by an NFC tag scan. Init stores the employee id, then
 * Start opens the connection, loads that employee and fills Orders. A ReloadMessage, Filter and a
 * successful ImportData all run the same query again. Orders are listed only once the logged-in
 * employee's DataLoaded flag is set, which ImportData does after a device sync. The
 * _cancellationToken source is shared by ScanForNfc and every navigation method, so leaving the
 * screen stops a pending tag read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using ValbeVio.MvxPlugins.NFC;
using gardaRel.Shared.DisplayModels;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;
using System.Threading;
using Cirrious.MvvmCross.Plugins.Network.Reachability;
using System.Windows.Input;

namespace gardaRel.Shared.ViewModels
{
    public class OrderViewModel : MvxViewModel
    {
        private readonly ITimeService _time;
        private readonly ISyncService _syncService;
        /// <summary>
        /// Not readonly because it is assigned in Start from the connection factory, so it is null
        /// until Start has run.
        /// </summary>
        private ISQLiteConnection _conn;
        private readonly ILoginService _login;
        private readonly IMvxReachability _network;
        private readonly IReadTask _readTask;
        private int _employeeId;
        /// <summary>
        /// Source for the pending NFC read. It is replaced on each ScanForNfc call and cancelled
        /// before any navigation away from this screen.
        /// </summary>
        private CancellationTokenSource _cancellationToken;
        private List<OrderDisplay> _orders;
        private MvxCommand<OrderDisplay> _itemSelectedCommand;
        /// <summary>
        /// Kept in a field so the ReloadMessage subscription stays alive, because the MvvmCross
        /// messenger drops a subscription once its token is no longer referenced.
        /// </summary>
        private readonly MvxSubscriptionToken _token;

        public Employee CurrentEmployee { get; private set; }

        public List<OrderDisplay> Orders
        {
            get { return _orders; }
            set
            {
                // Lists compare by reference, so each newly queried list raises the change even
                // when its rows are the same.
                if (Equals(value, _orders)) return;
                _orders = value;
                RaisePropertyChanged(() => Orders);
            }
        }

        public ICommand ItemSelectedCommand
        {
            get
            {
                // Created on first read and reused, so bindings always get the same command
                // instance.
                _itemSelectedCommand = _itemSelectedCommand ?? new MvxCommand<OrderDisplay>(DoSelectOrderItem);
                return _itemSelectedCommand;
            }
        }

        public bool HasActiveWorkTime { get { return _time.ActiveWorkTime != null; } }

        public OrderViewModel(ITimeService time, ISyncService syncService, IMvxMessenger messenger, ILoginService login, IMvxReachability network, IReadTask readTask)
            : base()
        {
            _token = messenger.Subscribe<ReloadMessage>(OnReloadMessage);

            _time = time;
            _syncService = syncService;
            _login = login;
            _network = network;
            _readTask = readTask;
        }

        /// <summary>
        /// MvvmCross calls this with the navigation parameter before Start, which needs the id to
        /// load the employee.
        /// </summary>
        public void Init(int employeeId)
        {
            _employeeId = employeeId;
        }

        public override void Start()
        {
            base.Start();

            var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
            _conn = factory.Create(SharedConstants.DbName);

            // Single throws if no employee row has this id, so the id passed to Init must exist in
            // the database.
            CurrentEmployee = _conn.Table<Employee>().Single(x => x.EmployeeId == _employeeId);
            LoadOrderDisplay("");
        }

        private void DoSelectOrderItem(OrderDisplay order)
        {
            DisplayOrderDetail(order.OrderId);
        }

        /// <summary>
        /// Replaces Orders with every order joined to its customer, or with only those whose short
        /// text or customer name contains filter. Callers pass an empty string, not null, for the
        /// full list.
        /// </summary>
        private void LoadOrderDisplay(string filter)
        {
            // Until a sync has marked the logged-in employee's data as loaded, Orders is left as
            // it was, which is null on first start.
            if(!_login.CurrentEmployee.DataLoaded)
                return;

            var orders = new List<OrderDisplay>();
            if (filter.Length > 0)
            {
                // Umlauts become the LIKE single-character wildcard so they match either case,
                // since SQLite's LOWER folds only ASCII letters. For example, "Bäcker" gives the
                // pattern "%b_cker%", which also matches "BÄCKER".
                filter = filter.Replace('ü', '_').Replace('ä', '_').Replace('ö', '_');
                string pattern = "%" + filter.ToLower() + "%";
                // The LEFT JOIN keeps orders that have no instance, and their Status reads 0
                // through the CASE. Instances with status 4 are left out by both the join and the
                // WHERE, and an order with several other instances appears once per instance. Rows
                // sort own orders first, then by status descending, then by short text.
                string query =
                        "SELECT o.OrderId, o.ShortText, (CASE WHEN oi.OrderInstanceId IS NOT NULL THEN oi.Status ELSE 0 END) as Status," + 
                        " c.Name as CustomerName, o.Own FROM [Order] o LEFT JOIN OrderInstance oi ON o.OrderId = oi.ParentOrderId AND oi.Status != 4 INNER JOIN Customer c ON o.CustomerId = c.CustomerId" + 
                        " WHERE (LOWER(o.ShortText) LIKE ? OR LOWER(c.Name) LIKE ?) AND (oi.Status IS NULL OR oi.Status != 4) ORDER BY Own DESC, Status DESC, o.ShortText";

                // The same pattern fills both placeholders, one for short text and one for
                // customer name.
                orders = _conn.Query<OrderDisplay>(query, pattern, pattern);
            }
            else
            {
                orders =
                    _conn.Query<OrderDisplay>("SELECT o.OrderId, o.ShortText, (CASE WHEN oi.OrderInstanceId IS NOT NULL THEN oi.Status ELSE 0 END) as Status," + 
                                              " c.Name as CustomerName, o.Own FROM [Order] as o LEFT JOIN OrderInstance as oi ON o.OrderId = oi.ParentOrderId AND oi.Status != 4 INNER JOIN Customer as c ON o.CustomerId = c.CustomerId" + 
                                              " WHERE oi.Status IS NULL OR oi.Status != 4 ORDER BY Own DESC, Status DESC, o.ShortText");
            }

            Orders = orders;
        }

        /// <summary>
        /// Does nothing on devices without NFC support. The read waits up to ten minutes; a
        /// cancelled read ends silently and a failed one is only traced.
        /// </summary>
        public void ScanForNfc()
        {
            if (!_readTask.IsSupported)
                return;

            // A read still waiting from an earlier call is stopped before the new one starts.
            if (_cancellationToken != null)
                _cancellationToken.Cancel();
            _cancellationToken = new CancellationTokenSource();
            _readTask.ReadTag(_cancellationToken.Token, TimeSpan.FromMinutes(10)).ContinueWith((result) =>
            {
                if (result.IsCanceled)
                    return;

                if (result.IsFaulted)
                    Mvx.Trace(MvxTraceLevel.Error, result.Exception.ToString());
                else
                {
                    var message = result.Result;
                    if (message != null)
                    {
                        String tagId = message.TagId;
                        // Dashes in the tag id are turned into colons to match the stored ScanCode
                        // form, so 04-A2-1B becomes 04:A2:1B.
                        if (tagId.Contains("-"))
                        {
                            tagId = tagId.Replace('-', ':');
                        }
                        // SingleOrDefault yields null for an unknown tag, which is ignored, and
                        // throws if two orders share the scan code.
                        var order = _conn.Table<Order>().SingleOrDefault(x => x.ScanCode == tagId);
                        if (order != null)
                        {
                            DisplayOrderDetail(order.OrderId);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Returns false without syncing when the API host is unreachable or the sync fails. On
        /// success the list is reloaded and true is returned.
        /// </summary>
        public async Task<bool> ImportData()
        {
            if (!_network.IsHostReachable("api.receipts.example"))
                return false;

            var result = await _syncService.SyncDevice(_employeeId);
            if (result)
            {
                _login.CurrentEmployee.DataLoaded = true;
                _conn.Update(_login.CurrentEmployee);

                // Clears the flag on every other employee, so only the employee synced last has
                // data shown in this list.
                _conn.Execute("UPDATE Employee SET DataLoaded = 0 WHERE EmployeeId != ?", _login.CurrentEmployee.EmployeeId);

                LoadOrderDisplay("");
                return true;
            }

            return false;
        }

        private void OnReloadMessage(ReloadMessage obj)
        {
            LoadOrderDisplay("");
        }

        public void Filter(string expression)
        {
            LoadOrderDisplay(expression);
        }

        public void DisplayVehicleList()
        {
            if (_cancellationToken != null)
                _cancellationToken.Cancel();

            ShowViewModel<VehicleListViewModel>();
        }

        public void DisplayWorkTimeList()
        {
            if (_cancellationToken != null)
                _cancellationToken.Cancel();

            ShowViewModel<WorkTimeViewModel>();
        }

        /// <summary>
        /// Stops at the first step if the active work time could not be stopped. Otherwise it sends
        /// the work time data, stops any NFC read and closes this screen.
        /// </summary>
        public async void Logout()
        {
            var result = await _time.StopWorkTime();
            if (!result)
                return;

            await _syncService.SendWorkTimeData();

            if (_cancellationToken != null)
                _cancellationToken.Cancel();

            Close(this);
        }

        public void DisplayExpensesList()
        {
            if (_cancellationToken != null)
                _cancellationToken.Cancel();

            ShowViewModel<ExpenseViewModel>();
        }

        public void DisplaySentList()
        {
            if (_cancellationToken != null)
                _cancellationToken.Cancel();

            ShowViewModel<SentViewModel>();
        }

        /// <summary>
        /// Used by both list selection and NFC scans. The pending read is cancelled first so that a
        /// read still waiting cannot navigate from a screen the user has left.
        /// </summary>
        private void DisplayOrderDetail(int orderId)
        {
            if (_cancellationToken != null)
                _cancellationToken.Cancel();

            ShowViewModel<OrderDetailViewModel>(new { orderId = orderId });
        }
    }
}
