/*
 * A SQLite row for one run of a task in an order instance; TimeService inserts it on StartTask and
 * updates it on StopTask.
 */
using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// One run of a task within an order instance.
    /// </summary>
    public class TaskInstance
    {
        [PrimaryKey, AutoIncrement]
        public int TaskInstanceId { get; set; }
        public int ServerId { get; set; }
        public int OrderInstanceId { get; set; }
        public int ServerOrderInstanceId { get; set; }
        public int ParentTaskId { get; set; }
        public string TaskShortText { get; set; }
        public string Comment { get; set; }
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// A null StopTime marks the running task that TimeService reads back.
        /// </summary>
        public DateTime? StopTime { get; set; }
        public bool Sent { get; set; }
    }
}
