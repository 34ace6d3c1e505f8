using System;

namespace gardaRel.Shared.DisplayModels
{
    /// <summary>
    /// A task or checklist row of an order.
    /// </summary>
    public class OrderDetailDisplay
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime? StartTime { get; set; }
        public OrderDetailType Type { get; set; }
    }
}
