/*
 * Edits one ArticleBooking row from the shared SQLite database and writes it back. MvvmCross
 * passes the navigation id to Init before calling Start. Start opens the connection and loads the
 * row by that id. Commit saves the edited object and closes the view.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.ViewModels;
using gardaRel.Shared.Models;

namespace gardaRel.Shared.ViewModels
{
    public class DeliveryNoteCommentViewModel
        : MvxViewModel
    {
        private ArticleBooking _booking;

        public ArticleBooking Booking
        {
            get { return _booking; }
            set
            {
                if (Equals(value, _booking)) return;
                _booking = value;
                RaisePropertyChanged(() => Booking);
            }
        }
        private int _bookingId;
        private ISQLiteConnection _conn;

        public void Init(int articleBookingId)
        {
            _bookingId = articleBookingId;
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
            // Find looks the row up by primary key. The bound Booking property is replaced, so the
            // view refreshes through the setter.
            Booking = _conn.Find<ArticleBooking>(_bookingId);
        }

        public void Commit()
        {
            // Update matches on the primary key, so the row loaded in Start is overwritten with
            // whatever fields the view changed.
            _conn.Update(Booking);

            Close(this);
        }
    }
}
