/*
 * Extends the MvvmCross list adapter so that each edit of a row's count field publishes an
 * ExpenseSaveMessage for the booking bound to that row.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Plugins.Messenger;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;

namespace gardaRel.Droid.Adapters
{
    /// <summary>
    /// Expense rows whose changed count the view model saves.
    /// </summary>
    class ExpenseAdapter : MvxAdapter
    {
        public ExpenseAdapter(Context context)
            : base(context)
        {
        }

        protected override View GetBindableView(View convertView, object dataContext, int templateId)
        {
            // A recycled row already carries the text handler from its first build. Attaching the
            // handler again would publish one message per attachment.
            if (convertView != null)
            {
                return base.GetBindableView(convertView, dataContext, templateId);
            }

            var row = base.GetBindableView(convertView, dataContext, templateId);
            // The booking is read from the row's DataContext when the text changes, so after
            // recycling the handler reports the booking shown now.
            row.FindViewById<EditText>(Resource.Id.expenseCount).AfterTextChanged += (sender, args) =>
            {
                var booking = (ExpenseBooking)((IMvxListItemView)row).DataContext;
                Mvx.Resolve<IMvxMessenger>().Publish(new ExpenseSaveMessage(booking.ExpenseBookingId, booking.Number, this));
            };
            return row;
        }
    }
}
