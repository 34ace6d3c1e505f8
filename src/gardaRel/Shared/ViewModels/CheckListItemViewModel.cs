/*
 * Edits one checklist item's record inside the running instance of its order, or shows one sent
 * record when opened read-only. Init stores the ids, Start opens the connection, and Reload builds
 * the Item display and its image list. In editable mode a record is shown only when this order is
 * the time service's active one. Commit and AddPicture both go through StartRecord, which starts
 * the order if needed and creates the checklist instance and item record on first use, so nothing
 * is written until the user saves or adds a photo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using gardaRel.Shared.DisplayModels;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;

namespace gardaRel.Shared.ViewModels
{
    /// <summary>
    /// Screen for one checklist item of an order: records its result, comment and photos in the
    /// active instance of the order, or shows a sent record read-only.
    /// </summary>
    public class CheckListItemViewModel
        : MvxViewModel
    {
        private int _checkListItemId;
        private int _checkListId;
        private int _orderId;
        /// <summary>
        /// Holds the id of the sent record to show; only Reload's read-only path uses it.
        /// </summary>
        private int _checkListItemInstanceId;
        private ISQLiteConnection _conn;
        private ITimeService _time;
        private IMvxMessenger _messenger;

        private CheckListDisplay _item;
        public CheckListDisplay Item
        {
            get { return _item; }
            set
            {
                if (Equals(value, _item)) return;
                _item = value;
                RaisePropertyChanged(() => Item);
            }
        }

        private List<Image> _images;
        public List<Image> Images
        {
            get { return _images; }
            set
            {
                // Equal values raise no change, which is why AddPicture raises Images itself after
                // adding to the same list.
                if (Equals(value, _images)) return;
                _images = value;
                RaisePropertyChanged(() => Images);
            }
        }

        public bool ReadOnly { get; private set; }

        public CheckListItemViewModel(ITimeService time, IMvxMessenger messenger)
        {
            _time = time;
            _messenger = messenger;
        }

        /// <summary>
        /// checkListInstanceId is only read when readOnly is true; it names the sent
        /// CheckListItemInstance to show.
        /// </summary>
        public void Init(int checkListItemId, int checkListId, int orderId, int checkListInstanceId = 0, bool readOnly = false)
        {
            _checkListItemId = checkListItemId;
            _checkListId = checkListId;
            _orderId = orderId;
            _checkListItemInstanceId = checkListInstanceId;
            // MvvmCross calls Init with the navigation parameters before Start, so Reload sees
            // these values.
            ReadOnly = readOnly;
        }

        public override void Start()
        {
            base.Start();

            var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
            // The connection is opened here, so calling Reload before Start would leave it with no
            // connection.
            _conn = factory.Create(SharedConstants.DbName);

            Reload();
        }

        public void Reload()
        {
            if (ReadOnly)
            {
                var sent = _conn.Find<CheckListItemInstance>(_checkListItemInstanceId);
                // A sent record is always shown as done, with the text it was saved with rather
                // than the item's current ShortText.
                Item = new CheckListDisplay { Id = sent.ParentCheckListItemId, Name = sent.CheckListPointShortText, Done = true, Timestamp = sent.Timestamp, Result = sent.Result, Comment = sent.Comment };
                Images = _conn.Table<Image>().Where(x => x.CheckListItemInstanceId == _checkListItemInstanceId).ToList();
                return;
            }

            var item = _conn.Find<CheckListItem>(_checkListItemId);
            var record = FindRecord();
            Item = new CheckListDisplay
            {
                Id = item.CheckListItemId,
                Name = item.ShortText,
                Required = item.Required,
                Done = record != null,
                Timestamp = record != null ? (DateTime?)record.Timestamp : null,
                Result = record != null && record.Result,
                Comment = record != null ? record.Comment : ""
            };
            // -1 matches no image when there is no record, since SQLite AutoIncrement ids start at
            // 1.
            var recordId = record != null ? record.CheckListItemInstanceId : -1;
            Images = _conn.Table<Image>().Where(x => x.CheckListItemInstanceId == recordId).ToList();
        }

        private bool IsActive()
        {
            // True only when the time service's running order instance belongs to this view
            // model's order.
            return _time.ActiveOrderInstance != null && _time.ActiveOrderInstance.ParentOrderId == _orderId;
        }

        /// <summary>
        /// The checklist's record in the active order instance, if there is one.
        /// </summary>
        private CheckListInstance FindCheckList()
        {
            // Needs a running order instance; callers check IsActive or start the order first.
            var orderInstanceId = _time.ActiveOrderInstance.OrderInstanceId;
            return _conn.Find<CheckListInstance>(x => x.ParentCheckListId == _checkListId && x.OrderInstanceId == orderInstanceId);
        }

        private CheckListItemInstance FindRecord(CheckListInstance checkList)
        {
            var checkListInstanceId = checkList.CheckListInstanceId;
            return _conn.Find<CheckListItemInstance>(x => x.CheckListInstanceId == checkListInstanceId && x.ParentCheckListItemId == _checkListItemId);
        }

        /// <summary>
        /// The item's record in the active instance of this order, if there is one.
        /// </summary>
        private CheckListItemInstance FindRecord()
        {
            var checkList = IsActive() ? FindCheckList() : null;
            return checkList == null ? null : FindRecord(checkList);
        }

        /// <summary>
        /// Starts the order when it isn't the active one, then finds or creates the record and its
        /// checklist instance; null when the order could not be started.
        /// </summary>
        private async Task<CheckListItemInstance> StartRecord()
        {
            // IsActive is checked first, so StartOrder, which may ask the user to switch orders,
            // runs only when another order or no order is active.
            if (!IsActive() && !await _time.StartOrder(_orderId))
            {
                return null;
            }

            var checkList = FindCheckList();
            if (checkList == null)
            {
                checkList = new CheckListInstance { ParentCheckListId = _checkListId, OrderInstanceId = _time.ActiveOrderInstance.OrderInstanceId };
                // Insert fills CheckListInstanceId, which the new record below refers to.
                _conn.Insert(checkList);
            }
            var record = FindRecord(checkList);
            if (record == null)
            {
                // The name is copied from Item, which Reload filled, so the record keeps this text
                // even if the item changes later.
                record = new CheckListItemInstance
                {
                    CheckListInstanceId = checkList.CheckListInstanceId,
                    ParentCheckListItemId = _checkListItemId,
                    CheckListPointShortText = Item.Name,
                    Comment = "",
                    Timestamp = DateTime.Now
                };
                _conn.Insert(record);
            }
            return record;
        }

        public async void Commit()
        {
            // Because the method is async void, callers cannot await it or catch its failures;
            // when the order is not started the edit is dropped and the screen stays open.
            var record = await StartRecord();
            if (record == null)
                return;

            // Result and Comment come from Item as the view edited them, and Timestamp is
            // refreshed on each save.
            record.Result = Item.Result;
            record.Comment = Item.Comment;
            record.Timestamp = DateTime.Now;
            _conn.Update(record);

            _messenger.Publish(new ReloadMessage(this));
            Close(this);
        }

        public async void AddPicture(string name)
        {
            var record = await StartRecord();
            if (record == null)
                return;

            // The picture is attached to the record, which StartRecord may just have created with
            // an empty comment.
            var attachment = new Image()
            {
                CheckListItemInstanceId = record.CheckListItemInstanceId,
                Name = name,
                Timestamp = DateTime.Now,
                Sent = false
            };
            _conn.Insert(attachment);

            // Add changes the existing list, so the Images setter would see an equal value and
            // stay silent; the change is therefore raised explicitly.
            Images = Images ?? new List<Image>();
            Images.Add(attachment);
            RaisePropertyChanged(() => Images);

            _messenger.Publish(new ReloadMessage(this));
        }
    }
}
