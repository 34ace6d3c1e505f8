/*
 * Lists five fixed work-time categories and marks the one the time service reports as active,
 * together with its start time. Selecting an item asks the service to start that time type and
 * then rebuilds the list. The list is rebuilt from scratch on each update, so only the current
 * active type is ever flagged as running.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using gardaRel.Shared.DisplayModels;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;

namespace gardaRel.Shared.ViewModels
{
    public class WorkTimeViewModel
        : MvxViewModel
    {
        private ITimeService _time;

        private List<WorkTimeDisplay> _workTime;
        public List<WorkTimeDisplay> Bookings
        {
            get { return _workTime; }
            set
            {
                if (Equals(value, _workTime)) return;
                _workTime = value;
                RaisePropertyChanged(() => Bookings);
            }
        }

        private MvxCommand<WorkTimeDisplay> _itemSelectedCommand;
        public ICommand ItemSelectedCommand
        {
            get
            {
                // The command is created on first access and reused afterwards.
                _itemSelectedCommand = _itemSelectedCommand ??
                                       new MvxCommand<WorkTimeDisplay>(DoSelectWorkTimeItem);
                return _itemSelectedCommand;
            }
        }
        public WorkTimeViewModel(ITimeService time)
        {
            _time = time;
        }

        public override void Start()
        {
            base.Start();

            UpdateDisplay();
        }

        private async void DoSelectWorkTimeItem(WorkTimeDisplay workTime)
        {
            // Awaiting the start means the rebuilt list already reflects the new active work time.
            await _time.StartWorkTime(workTime.Type);
            UpdateDisplay();
        }

        private void UpdateDisplay()
        {
            // Every entry starts out not running. The position of each entry must match the
            // integer value of its TimeType, because the active entry is found by index.
            var display = new List<WorkTimeDisplay>()
            {
                new WorkTimeDisplay()
                {
                    Name = "Pause",
                    Type = TimeType.Stopped,
                    Running = false
                },
                new WorkTimeDisplay()
                {
                    Name = "Arbeitszeit Normal",
                    Type = TimeType.WorkTime,
                    Running = false
                },
                new WorkTimeDisplay()
                {
                    Name = "Geschäftsreise",
                    Type = TimeType.Travel,
                    Running = false
                },
                new WorkTimeDisplay()
                {
                    Name = "Bezahlte Abwesenheit",
                    Type = TimeType.PaidLeave,
                    Running = false
                },
                new WorkTimeDisplay()
                {
                    Name = "Urlaub",
                    Type = TimeType.Vacation,
                    Running = false
                }
            };

            if (_time.ActiveWorkTime != null)
            {
                // The enum value is used directly as the list index. A value outside 0 to 4 would
                // throw here.
                var item = display[(int)_time.ActiveWorkTime.Type];

                item.Running = true;
                item.StartTime = _time.ActiveWorkTime.StartTime;

                // Writing the item back keeps the change even if WorkTimeDisplay is a value type.
                display[(int) _time.ActiveWorkTime.Type] = item;
            }

            // A new list instance always fails the Equals check in the setter, so the bound view
            // is notified on every update.
            Bookings = display;
        }
    }
}
