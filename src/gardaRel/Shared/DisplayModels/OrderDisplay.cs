using gardaRel.Shared.Models;

namespace gardaRel.Shared.DisplayModels
{
    /// <summary>
    /// An order row of the order list.
    /// </summary>
    public class OrderDisplay
    {
        public int OrderId { get; set; }
        public string ShortText { get; set; }
        public OrderStatus Status { get; set; }
        public string CustomerName { get; set; }
        public bool Own { get; set; }
    }
}
