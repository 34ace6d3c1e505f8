using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// Links a checklist to one of its items; each pair is stored once.
    /// </summary>
    public class CheckListCheckListItem
    {
        [Indexed(Name = "CheckListCheckListItemKey", Order = 1, Unique = true)]
        public int CheckListId { get; set; }
        [Indexed(Name = "CheckListCheckListItemKey", Order = 2, Unique = true)]
        public int CheckListItemId { get; set; }
    }
}
