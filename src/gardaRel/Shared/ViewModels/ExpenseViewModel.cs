/*
 * Lists the expense bookings not yet submitted from the local SQLite database and keeps that list
 * in step with other screens through messenger messages. Start opens the connection, subscribes to
 * save messages and loads the list. ShowArticleList opens the article list, and the selection it
 * sends back becomes one new booking row per article, after which the list is reloaded. Picking a
 * booking opens its comment screen and listens once for a reload message. FinishBookings marks
 * each shown booking as submitted, so a reload leaves them out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.ViewModels;
using ValbeVio.MvxPlugins.NFC;
using Cirrious.MvvmCross.Plugins.Messenger;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;

namespace gardaRel.Shared.ViewModels
{
	public class ExpenseViewModel : MvxViewModel
	{
		private List<ExpenseBooking> _bookings;
		/// <summary>
		/// The setter notifies only when a different list instance is assigned; LoadBookingList
		/// always builds a new list, so each reload reaches the view.
		/// </summary>
		public List<ExpenseBooking> Bookings
		{
			get { return _bookings; }
			set 
			{
				if (!ReferenceEquals(value, _bookings))
				{
					_bookings = value;
					RaisePropertyChanged(() => Bookings);
				}
			}
		}

		private IMvxMessenger _messenger;
		private ISQLiteConnection _conn;
		private MvxSubscriptionToken _token;
		private MvxCommand<ExpenseBooking> _itemSelectedCommand;
		private ILoginService _login;
		private MvxSubscriptionToken _saveBookingsToken;
		private MvxSubscriptionToken _reloadToken;

		public ICommand ItemSelectedCommand
		{
			get // ist null bevor gefüllt
			{
				// Created on first read and reused after that.
				_itemSelectedCommand = _itemSelectedCommand ?? new MvxCommand<ExpenseBooking>(DoSelectOrderItem);
				return _itemSelectedCommand;
			}
		}

		public ExpenseViewModel(IMvxMessenger messenger,
			ILoginService login)
		{
			_messenger = messenger;
			_login = login;
		}

		public override void Start()
		{
			base.Start();
			var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
			// The handlers and LoadBookingList use this connection, so they rely on Start having
			// run first.
			_conn = factory.Create(SharedConstants.DbName);
			_saveBookingsToken = _messenger.Subscribe<ExpenseSaveMessage>(OnExpenseSaveMessage);
			LoadBookingList();
			
		}

		private void DoSelectOrderItem(ExpenseBooking booking)
		{
			// Subscribing before navigating lets a reload sent back by the comment screen be
			// caught; OnReloadMessage drops the subscription after the first message.
			_reloadToken = _messenger.Subscribe<ReloadMessage>(OnReloadMessage);
			ShowViewModel<ExpenseCommentViewModel>(new { expenseBookingId = booking.ExpenseBookingId});
		}


		private void LoadBookingList()
		{
			// Only rows with Submitted false are kept, so after FinishBookings the list comes back
			// empty.
			Bookings = _conn.Table<ExpenseBooking>().Where(x=>x.Submitted == false).ToList();
		}

		private void OnArticleSelectMessage(ArticleSelectMessage obj)
		{
			_messenger.Unsubscribe<ArticleSelectMessage>(_token);
			// Each selected article gives one booking with Number 1 and today's date, carrying the
			// article data and the current employee's name, comment and number.
			var bookings = obj.Articles
				.Select(article => new ExpenseBooking
				{
					Number = 1,
					Date = DateTime.Today,
					Timestamp = DateTime.Now,
					Comment = "",
					Submitted = false,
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
					EmployeeName = _login.CurrentEmployee.Name,
					EmployeeComment = _login.CurrentEmployee.Comment,
					EmployeeNumber = _login.CurrentEmployee.EmployeeNumber,
					Sent = false
				}).ToList();
			// The rows are written first, so the reload below returns them with their database
			// ids.
			_conn.InsertAll(bookings);
			LoadBookingList();
		}


		private void OnExpenseSaveMessage(ExpenseSaveMessage msg)
		{
			// An expense screen left earlier may still get the message; a booking it does not show
			// is left to the screen that shows it.
			var booking = Bookings.SingleOrDefault(x => x.ExpenseBookingId == msg.Id);
			if (booking == null)
			{
				return;
			}
			// Only Number is taken from the message; the booking in the shown list is changed in
			// place and written back.
			booking.Number = msg.Number;
			_conn.Update(booking);
		}

		private void OnReloadMessage(ReloadMessage msg)
		{
			// One message is enough, because the next selection subscribes again.
			_messenger.Unsubscribe<ReloadMessage>(_reloadToken);
			LoadBookingList();
		}

		public void ShowArticleList()
		{
			// The subscription is removed by OnArticleSelectMessage, so each call expects one
			// selection message; a list left without a selection leaves its subscription, which
			// is replaced here.
			if (_token != null)
			{
				_messenger.Unsubscribe<ArticleSelectMessage>(_token);
			}
			_token = _messenger.Subscribe<ArticleSelectMessage>(OnArticleSelectMessage);
			// 1 ist nfc
			ShowViewModel<ArticleListViewModel>(new { type = 1 });
		}

		public void FinishBookings()
		{
			// Each booking is written separately; an empty list writes nothing but still reloads.
			foreach (var booking in Bookings)
			{
				booking.Submitted = true;
				_conn.Update(booking);
			}
			LoadBookingList();
		}
	}
}
