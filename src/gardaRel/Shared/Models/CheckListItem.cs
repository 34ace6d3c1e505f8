using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// An item of checklists; a required item must be recorded before its order can be closed.
    /// </summary>
    public class CheckListItem
    {
        [PrimaryKey]
        public int CheckListItemId { get; set; }
        public string ShortText { get; set; }
        public bool Required { get; set; }
    }
}
