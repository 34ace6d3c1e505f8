/*
 * Lists up to 100 completed order instances, newest id first, opens the chosen one in
 * SentDetailViewModel and lets the user resend booking data. The connection is opened in Start, so
 * CanResend and the list are usable only after that.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using gardaRel.Shared.Models;
using System.Windows.Input;
using Cirrious.MvvmCross.Plugins.Network.Reachability;
using gardaRel.Shared.Services;

namespace gardaRel.Shared.ViewModels
{
    public class SentViewModel : MvxViewModel
    {
        private List<OrderInstance> _orderInstances;
        private ISQLiteConnection _conn;
        private MvxCommand<OrderInstance> _itemSelectedCommand;
        private IMvxReachability _network;
        private ISyncService _sync;

        public List<OrderInstance> OrderInstances
        {
            get { return _orderInstances; }
            set
            {
                if (Equals(value, _orderInstances)) return;
                _orderInstances = value;
                RaisePropertyChanged(() => OrderInstances);
            }
        }
      
        public ICommand ItemSelectedCommand
        {
            get
            {
                _itemSelectedCommand = _itemSelectedCommand ?? new MvxCommand<OrderInstance>(DoSelectOrderItem);
                return _itemSelectedCommand;
            }
        }

        /// <summary>
        /// Rechecked on each read. It is true only when the API host is reachable, at least one
        /// completed instance is not yet sent and no export is running.
        /// </summary>
        public bool CanResend
        {
            get
            {
                if (_network.IsHostReachable("http://devapi.receipts.example/"))
                {
                    if (_conn.Table<OrderInstance>().Count(x => x.Sent == false && x.Status == OrderStatus.Completed) > 0)
                        return _sync.IsExportRunning == false;
                }

                return false;
            }
        }

        public SentViewModel(IMvxReachability network, ISyncService sync)
        {
            _network = network;
            _sync = sync;
        }

        public override void Start()
        {
            base.Start();

            var factory = Mvx.Resolve<ISQLiteConnectionFactory>();

            _conn = factory.Create(SharedConstants.DbName);

            LoadOrderInstances();
        }

        private void DoSelectOrderItem(OrderInstance order)
        {
            ShowViewModel<SentDetailViewModel>(new { orderInstanceId = order.OrderInstanceId });
        }

        private void LoadOrderInstances()
        {
            // Sorting by descending id before Take keeps the 100 highest ids. Completed instances
            // that are not yet sent are listed too.
            OrderInstances = _conn.Table<OrderInstance>().Where(x => x.Status == OrderStatus.Completed).OrderByDescending(x => x.OrderInstanceId).Take(100).ToList();
        }

        public void ResendData()
        {
            // Closes this screen as soon as the send call returns.
            _sync.SendBookingData();
            Close(this);
        }
    }
}
