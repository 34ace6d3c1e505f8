using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// A checklist that orders use.
    /// </summary>
    public class CheckList
    {
        [PrimaryKey]
        public int CheckListId { get; set; }
        public string Name { get; set; }
    }
}
