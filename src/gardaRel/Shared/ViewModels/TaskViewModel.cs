/*
 * Shows one task of an order with its comment and pictures, and records work on it through the
 * time service. Whether the task counts as started comes from the service's active task instance
 * and active order instance; it is not stored here. Init must run before Start, and Start resolves
 * the database and the parent task before LoadTask reads them. Committing or adding a picture
 * starts the task on demand, then saves through the service or the database and publishes a
 * ReloadMessage. In read-only mode a stored task instance's comment and pictures are shown
 * instead.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using gardaRel.Shared.Database;
using gardaRel.Shared.DisplayModels;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;
using Task = System.Threading.Tasks.Task;

namespace gardaRel.Shared.ViewModels
{
    public class TaskViewModel
        : MvxViewModel
    {
        private int _parentId;
        private int _parentOrderId;
        private Models.Task _parent;
        private ISQLiteConnection _conn;

        private TaskDisplay _task;
        public TaskDisplay Task
        {
            get { return _task; }
            set
            {
                if (Equals(value, _task)) return;
                _task = value;
                RaisePropertyChanged(() => Task);
            }
        }

        private List<Image> _images;
        public List<Image> Images
        {
            get { return _images; }
            set
            {
                if (Equals(value, _images)) return;
                _images = value;
                RaisePropertyChanged(() => Images);
            }
        }

        private ITimeService _time;
        private IMvxMessenger _messenger;

        private int _taskInstanceId;
        public bool ReadOnly { get; private set; }

        public TaskViewModel(ITimeService time, IMvxMessenger messenger)
        {
            _messenger = messenger;
            _time = time;
        }

        /// <summary>
        /// taskInstanceId is only read when readOnly is true, which is why it can default to 0.
        /// </summary>
        public void Init(int taskId, int orderId, int taskInstanceId = 0, bool readOnly = false)
        {
            _parentId = taskId;
            _parentOrderId = orderId;
            ReadOnly = readOnly;
            _taskInstanceId = taskInstanceId;
        }

        public override void Start()
        {
            base.Start();

            var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
            _conn = factory.Create(SharedConstants.DbName);

            // Single throws if no Task row has this id, or if more than one does.
            _parent = _conn.Table<Models.Task>().Single(x => x.TaskId == _parentId);

            LoadTask();
        }

        private void LoadTask()
        {
            // The comment comes from the running instance only when this task and order are the
            // active ones; otherwise it starts empty.
            var taskDisplay = new TaskDisplay()
            {
                Comment = (IsStarted()) ? _time.ActiveTaskInstance.Comment : "",
                ParentTaskId = _parentId,
                ShortText = _parent.ShortText,
                Started = IsStarted()
            };

            if (IsStarted())
            {
                Images = _conn.Table<Image>().Where(x => x.TaskInstanceId == _time.ActiveTaskInstance.TaskInstanceId).ToList();
            }

            // This branch runs after the started branch, so in read-only mode the stored
            // instance's comment and pictures replace any live ones.
            if (ReadOnly)
            {
                var instance = _conn.Find<TaskInstance>(x => x.TaskInstanceId == _taskInstanceId);
                taskDisplay.Comment = instance.Comment;
                Images = _conn.Table<Image>().Where(x => x.TaskInstanceId == _taskInstanceId).ToList();
            }

            Task = taskDisplay;
        }

        private async System.Threading.Tasks.Task<bool> StartTask()
        {
            // Returns false without calling the service when already running. Otherwise it reports
            // whatever the service returns for starting this task under this order.
            if (IsStarted()) return false;
            return await _time.StartTask(_parent.TaskId, _parentOrderId);
        }

        private bool IsStarted()
        {
            // Both conditions must hold. For example, the same task id running under a different
            // order counts as not started here.
            return _time.ActiveTaskInstance != null && _time.ActiveTaskInstance.ParentTaskId == _parentId
                && _time.ActiveOrderInstance != null && _time.ActiveOrderInstance.ParentOrderId == _parentOrderId;
        }

        public async void CommitTask()
        {
            // If the task is not running and the service fails to start it, nothing is saved,
            // published or closed.
            if (!IsStarted() && !await StartTask())
                return;

            // The comment is written through the service only when it differs from the active
            // instance's comment.
            if (Task.Comment != _time.ActiveTaskInstance.Comment)
            {
                _time.SetTaskComment(Task.Comment);
            }

            // Other subscribers are told to refresh before this view closes.
            _messenger.Publish(new ReloadMessage(this));
            Close(this);
        }

        public async void AddPicture(string name)
        {
            if (!IsStarted() && !await StartTask())
                return;

            var attachment = new Image()
            {
                TaskInstanceId = _time.ActiveTaskInstance.TaskInstanceId,
                Name = name,
                Timestamp = System.DateTime.Now,
                Sent = false
            };

            _conn.Insert(attachment);

            // Images is still null when the task was not started at load time, so the list is
            // created on the first picture.
            Images = Images ?? new List<Image>();

            Images.Add(attachment);
            // Adding to the existing list bypasses the setter's change check, so the notification
            // is raised explicitly.
            RaisePropertyChanged(() => Images);

            _messenger.Publish(new ReloadMessage(this));
        }
    }
}
