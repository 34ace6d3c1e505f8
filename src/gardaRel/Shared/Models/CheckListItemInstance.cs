/*
 * Records one checklist item's result under a local key that SQLite assigns on insert. It keeps
 * the server's id beside that key and links to its checklist instance both locally and on the
 * server.
 */
using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// The record of a checklist item within a checklist instance.
    /// </summary>
    public class CheckListItemInstance
    {
        [PrimaryKey, AutoIncrement]
        public int CheckListItemInstanceId { get; set; }
        public int ServerId { get; set; }
        public int CheckListInstanceId { get; set; }
        public int ServerCheckListInstanceId { get; set; }
        public int ParentCheckListItemId { get; set; }
        /// <summary>
        /// The item's short text is copied into the record.
        /// </summary>
        public string CheckListPointShortText { get; set; }
        /// <summary>
        /// Result and Comment are the values that CheckListDisplay shows for this item.
        /// </summary>
        public bool Result { get; set; }
        public string Comment { get; set; }
        public DateTime Timestamp { get; set; }
        public bool Sent { get; set; }
    }
}
