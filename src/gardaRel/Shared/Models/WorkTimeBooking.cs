using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// A booking of work time of one kind; it is finished once StopTime is set.
    /// </summary>
    public class WorkTimeBooking
    {
        [PrimaryKey, AutoIncrement]
        public int WorkTimeBookingId { get; set; }
        public int EmployeeId { get; set; }
        public TimeType Type { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? StopTime { get; set; }
        public bool Sent { get; set; }
    }
}
