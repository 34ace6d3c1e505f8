/*
 * Holds one article line of a delivery note per row, under a local key that SQLite assigns on
 * insert. The article, order and employee fields are plain columns of this row.
 */
using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// An article on a delivery note, with copies of the article, order and employee data.
    /// </summary>
    public class ArticleBooking
    {
        [PrimaryKey, AutoIncrement]
        public int ArticleBookingId { get; set; }
        /// <summary>
        /// The local link to the delivery note, with the server's id kept beside it.
        /// </summary>
        public int DeliveryNoteBookingId { get; set; }
        public int ServerDeliveryNoteBookingId { get; set; }
        /// <summary>
        /// The count of the article; ArticleSaveMessage carries a new count together with a booking
        /// id.
        /// </summary>
        public int Number { get; set; }
        public DateTime Timestamp { get; set; }
        public string Comment { get; set; }
        public string ArticleNumber { get; set; }
        public string ArticleShortText { get; set; }
        public string ArticleDescription { get; set; }
        public long ArticleEan { get; set; }
        /// <summary>
        /// A separate column from ArticleQrId, filled apart from it.
        /// </summary>
        public string ArticleNfcId { get; set; }
        public string ArticleQrId { get; set; }
        public bool ArticleBillable { get; set; }
        public double ArticleQuantity { get; set; }
        public double ArticlePrice { get; set; }
        public string ArticleUnitShort { get; set; }
        public string ArticleUnitLong { get; set; }
        public string OrderShortText { get; set; }
        public string OrderDescription { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// The order's start and end are copied as fixed values and are not nullable.
        /// </summary>
        public DateTime OrderStart { get; set; }
        public DateTime OrderEnd { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeComment { get; set; }
        public string EmployeeNumber { get; set; }
        /// <summary>
        /// Marks whether this row has gone to the server.
        /// </summary>
        public bool Sent { get; set; }
    }
}
