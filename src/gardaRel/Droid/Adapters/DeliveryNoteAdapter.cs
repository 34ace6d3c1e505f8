/*
 * MvvmCross list adapter for delivery-note rows. When a row view is first created, it binds the
 * row's ItemClick to ItemSelectedCommand. It also hooks the count field, so each text change
 * publishes an ArticleSaveMessage carrying the row's ArticleBooking id and number through the
 * messenger. Recycled views are only rebound to new data, so the handler added at creation stays
 * attached.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Java.Lang;
using gardaRel.Shared.DisplayModels;
using gardaRel.Droid.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;

namespace gardaRel.Droid.Adapters
{
    class DeliveryNoteAdapter: MvxAdapter
    {

        DeliveryNoteView _view;

        public DeliveryNoteAdapter(Context context)
            : base(context)
        {
            // The context must be a DeliveryNoteView or this cast throws; the two-argument
            // constructor leaves _view unset.
            _view = (DeliveryNoteView)context;
        }

        public DeliveryNoteAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

        protected override View GetBindableView(View convertView, object dataContext, int templateId)
        {
            if (convertView == null)
            {
                // full initialisation
                convertView = base.GetBindableView(convertView, dataContext, templateId);

                // apply any interaction bindings for a newly created view here...
                (convertView as IMvxBindingContextOwner).CreateBinding(convertView).For("ItemClick").To("ItemSelectedCommand");

                // a changed count is saved by the view model
                var row = convertView;
                row.FindViewById<EditText>(Resource.Id.delItemNum).AfterTextChanged += (sender, args) =>
                {
                    // The booking is read from the row when the event fires, not captured at
                    // creation, so a recycled row reports the booking it currently shows.
                    var booking = (ArticleBooking)((IMvxListItemView)row).DataContext;
                    Mvx.Resolve<IMvxMessenger>().Publish(new ArticleSaveMessage(booking.ArticleBookingId, booking.Number, this));
                };
            }
            else
            {
                // fast update - just set the binding again
                BindBindableView(dataContext, convertView as IMvxListItemView);
            }

            return convertView;
        }

    }
}
