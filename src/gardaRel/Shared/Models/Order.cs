using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// An order of a customer; Own marks the signed-in employee's own orders.
    /// </summary>
    public class Order
    {
        [PrimaryKey]
        public int OrderId { get; set; }
        public string OrderNumber { get; set; }
        public string ShortText { get; set; }
        public string Description { get; set; }
        public int CustomerId { get; set; }
        public int DepartmentId { get; set; }
        public string ScanCode { get; set; }
        public bool Own { get; set; }
    }
}
