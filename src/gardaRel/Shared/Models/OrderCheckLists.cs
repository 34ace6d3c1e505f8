using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// Links an order to one of its checklists; each pair is stored once.
    /// </summary>
    public class OrderCheckLists
    {
        [Indexed(Name = "OrderCheckListsKey", Order = 1, Unique = true)]
        public int OrderId { get; set; }
        [Indexed(Name = "OrderCheckListsKey", Order = 2, Unique = true)]
        public int CheckListId { get; set; }
    }
}
