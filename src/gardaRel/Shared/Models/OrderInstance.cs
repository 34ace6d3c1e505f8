using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// One run of work on an order; ServerId is zero until the server has created it.
    /// </summary>
    public class OrderInstance
    {
        [PrimaryKey, AutoIncrement]
        public int OrderInstanceId { get; set; }
        public int ServerId { get; set; }
        public int ParentOrderId { get; set; }
        public int EmployeeId { get; set; }
        public string ShortText { get; set; }
        public OrderStatus Status { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? StopTime { get; set; }
        public bool Sent { get; set; }
    }
}
