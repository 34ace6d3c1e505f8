using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// The delivery note of an order instance, keyed by that instance's id.
    /// </summary>
    public class DeliveryNoteBooking
    {
        [PrimaryKey]
        public int OrderInstanceId { get; set; }
        public int ServerOrderInstanceId { get; set; }
        public int SignatureImageId { get; set; }
        public bool Sent { get; set; }
    }
}
