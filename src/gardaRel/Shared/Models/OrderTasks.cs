using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// Links an order to one of its tasks; each pair is stored once.
    /// </summary>
    public class OrderTasks
    {
        [Indexed(Name = "OrderTasksKey", Order = 1, Unique = true)]
        public int OrderId { get; set; }
        [Indexed(Name = "OrderTasksKey", Order = 2, Unique = true)]
        public int TaskId { get; set; }
    }
}
