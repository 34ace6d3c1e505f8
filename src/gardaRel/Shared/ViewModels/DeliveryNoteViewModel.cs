using System;
using System.Collections.Generic;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using gardaRel.Shared.Models;
using gardaRel.Shared.DisplayModels;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Services;
using System.Linq;
using System.Windows.Input;

namespace gardaRel.Shared.ViewModels
{
    /// <summary>
    /// Shows the delivery note of one order instance. The note is created lazily when the first
    /// articles are added or it is signed.
    /// </summary>
    public class DeliveryNoteViewModel : MvxViewModel
    {
        private ISQLiteConnection _conn;
        private List<ArticleBooking> _articles;
        private DeliveryNoteBooking _deliveryNote;
        private int _orderInstanceId;
        private int _orderId;
        private IMvxMessenger _messenger;
        private ILoginService _login;
        private MvxSubscriptionToken _articleSelectToken;
        private MvxSubscriptionToken _saveBookingsToken;
        private Order _order;
        private MvxCommand<ArticleBooking> _itemSelectedCommand;

        public DeliveryNoteBooking DeliveryNote
        {
            get { return _deliveryNote; }
            private set
            {
                _deliveryNote = value;
            }
        }

        public List<ArticleBooking> Articles
        {
            get { return _articles; }
            set
            {
                if (!Equals(value, _articles))
                {
                    _articles = value;
                    RaisePropertyChanged(() => Articles);
                }
            }
        }

        public System.Windows.Input.ICommand ItemSelectedCommand
        {
            get
            {
                _itemSelectedCommand = _itemSelectedCommand ??
                                       new MvxCommand<ArticleBooking>(DoSelectOrderItem);
                return _itemSelectedCommand;
            }
        }

        public DeliveryNoteViewModel(IMvxMessenger messenger, ILoginService login)
        {
            _messenger = messenger;
            _login = login;
        }

        public void Init(int orderId, int orderInstanceId)
        {
            _orderId = orderId;
            _orderInstanceId = orderInstanceId;
        }

        public override void Start()
        {
            base.Start();
            var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
            _conn = factory.Create(SharedConstants.DbName);
            // The token is kept in a field because the messenger holds subscriptions weakly;
            // quantity changes coming from the article screens are saved through this handler.
            _saveBookingsToken = _messenger.Subscribe<ArticleSaveMessage>(OnArticleSaveMessage);
            _order = _conn.Find<Order>(x => x.OrderId == _orderId);

            LoadDeliveryNote();
        }

        private void DoSelectOrderItem(ArticleBooking booking)
        {
            ShowViewModel<DeliveryNoteCommentViewModel>(new { articleBookingId = booking.ArticleBookingId });
        }

        private void LoadDeliveryNote()
        {
            _deliveryNote = _conn.Find<DeliveryNoteBooking>(x => x.OrderInstanceId == _orderInstanceId);

            if (_deliveryNote != null)
            {
                // Article bookings point to the note by its OrderInstanceId, so that value also
                // serves as the note's key here.
                Articles = _conn.Table<ArticleBooking>().Where(x => x.DeliveryNoteBookingId == _deliveryNote.OrderInstanceId).ToList();
            }
        }

        /// <summary>
        /// Each subscription lasts for one selection only; unsubscribing first stops a later
        /// selection from adding the same articles twice.
        /// </summary>
        private void OnArticleSelectMessage(ArticleSelectMessage obj)
        {
            _messenger.Unsubscribe<ArticleSelectMessage>(_articleSelectToken);

            // No articles can exist before a note does, so the first selection inserts the note.
            if (_deliveryNote == null)
            {
                // insert if note doesn't exist
                var note = new DeliveryNoteBooking()
                    {
                        OrderInstanceId = _orderInstanceId
                    };
                _deliveryNote = note;
                _conn.Insert(note);
            }

            // Each chosen article becomes a booking with a count of 1. Order, article and employee
            // data are copied into the row so it stays complete on its own.
            var newArticles = obj.Articles.Select(article => new ArticleBooking()
            {
                Number = 1,
                Timestamp = DateTime.Now,
                Comment = "",
                ArticleNumber = article.ArticleNumber,
                ArticleShortText = article.ShortText,
                ArticleDescription = article.Description,
                ArticleEan = article.EanNumber,
                ArticleNfcId = article.ScanCode,
                ArticleQrId = article.QrCode,
                ArticleBillable = article.Billable,
                ArticleQuantity = article.Quantity,
                ArticlePrice = article.Price,
                ArticleUnitShort = article.UnitShort,
                ArticleUnitLong = article.UnitLong,
                OrderShortText = _order.ShortText,
                OrderDescription = _order.Description,
                OrderNumber = _order.OrderNumber,
                OrderStart = DateTime.Now,
                OrderEnd = DateTime.Now,
                EmployeeName = _login.CurrentEmployee.Name,
                EmployeeComment = _login.CurrentEmployee.Comment,
                EmployeeNumber = _login.CurrentEmployee.EmployeeNumber,
                DeliveryNoteBookingId = _deliveryNote.OrderInstanceId,
                Sent = false
            }).ToList();

            _conn.InsertAll(newArticles);

            // Reloading assigns a new list, so the view refreshes with the inserted rows and their
            // ids.
            LoadDeliveryNote();
        }

        private void OnArticleSaveMessage(ArticleSaveMessage msg)
        {
            // Only articles in the loaded list are saved. A note screen left earlier may still get
            // the message while its list holds none or an old copy, so only the count is written
            // and a comment saved meanwhile on the detail screen stays.
            var model = Articles == null ? null : Articles.SingleOrDefault(x => x.ArticleBookingId == msg.Id);
            if (model == null)
            {
                return;
            }
            model.Number = msg.Number;
            _conn.Execute("UPDATE ArticleBooking SET Number = ? WHERE ArticleBookingId = ?", model.Number, model.ArticleBookingId);
        }

        public void ShowArticleList()
        {
            // Subscribing before navigating makes sure the list screen's selection is received;
            // each call replaces the subscription of a list left without a selection, and the
            // subscription is removed again on receipt.
            if (_articleSelectToken != null)
            {
                _messenger.Unsubscribe<ArticleSelectMessage>(_articleSelectToken);
            }
            _articleSelectToken = _messenger.Subscribe<ArticleSelectMessage>(OnArticleSelectMessage);
            ShowViewModel<ArticleListViewModel>(new { type = (int)ArticleType.Article });
        }

        public void AddSignatureImage(string name)
        {
            // A note signed before any articles were added is inserted here.
            if (_deliveryNote == null)
            {
                _deliveryNote = new DeliveryNoteBooking() { OrderInstanceId = _orderInstanceId };
                _conn.Insert(_deliveryNote);
            }

            var sigImage = new Image()
            {
                DeliveryBookingId = _orderInstanceId,
                Name = name,
                Timestamp = DateTime.Now,
                Sent = false
            };

            _conn.Insert(sigImage);
            // Insert fills ImageId, so the note can only be linked to the image after the insert.
            _deliveryNote.SignatureImageId = sigImage.ImageId;
            _conn.Update(_deliveryNote);
        }
    }
}
