using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// A photo or signature file of a task, checklist item or delivery note, stored by file name.
    /// </summary>
    public class Image
    {
        [PrimaryKey, AutoIncrement]
        public int ImageId { get; set; }
        public string Name { get; set; }
        public DateTime Timestamp { get; set; }
        public bool Sent { get; set; }
        public int TaskInstanceId { get; set; }
        public int ServerTaskInstanceId { get; set; }
        public int CheckListItemInstanceId { get; set; }
        public int ServerCheckListItemInstanceId { get; set; }
        public int DeliveryBookingId { get; set; }
        public int ServerDeliveryBookingId { get; set; }
    }
}
