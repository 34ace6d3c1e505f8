using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// The record of a checklist within an order instance.
    /// </summary>
    public class CheckListInstance
    {
        [PrimaryKey, AutoIncrement]
        public int CheckListInstanceId { get; set; }
        public int ServerId { get; set; }
        public int OrderInstanceId { get; set; }
        public int ServerOrderInstanceId { get; set; }
        public int ParentCheckListId { get; set; }
        public bool Sent { get; set; }
    }
}
