using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// A task that orders use.
    /// </summary>
    public class Task
    {
        [PrimaryKey]
        public int TaskId { get; set; }
        public string ShortText { get; set; }
    }
}
