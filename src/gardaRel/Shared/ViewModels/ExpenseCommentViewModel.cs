/*
 * Edits the comment of one expense booking: Init takes the booking id, Start loads the row by
 * primary key, and Commit writes the object back, announces the change and closes the screen.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using gardaRel.Shared.Models;
using gardaRel.Shared.Messages;

namespace gardaRel.Shared.ViewModels
{
    public class ExpenseCommentViewModel : MvxViewModel
    {
        private ExpenseBooking _booking;
        private int _bookingId;
        private ISQLiteConnection _conn;
        private IMvxMessenger _messenger;
        public ExpenseBooking Booking
        {
            get { return _booking; }
            set
            {
                if (!Equals(value, _booking))
                {
                    _booking = value;
                    RaisePropertyChanged(() => Booking);
                }
            }
        }

        public ExpenseCommentViewModel(IMvxMessenger messenger)
        {
            _messenger = messenger;
        }

        public void Init(int expenseBookingId)
        {
            _bookingId = expenseBookingId;
        }

        public override void Start()
        {
            base.Start();
            var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
            _conn = factory.Create(SharedConstants.DbName);

            LoadBooking();
        }

        private void LoadBooking()
        {
            Booking = _conn.Find<ExpenseBooking>(_bookingId);
        }

        /// <summary>
        /// Commit writes whatever the bound Booking holds at that moment. ReloadMessage is
        /// published after the update so that subscribers such as the check list screen reload and
        /// read the saved row rather than the old one.
        /// </summary>
        public void Commit()
        {
            _conn.Update(Booking);

            _messenger.Publish(new ReloadMessage(this));

            Close(this);
        }
    }
}
