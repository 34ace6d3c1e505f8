/*
 * Holds one expense per row, under a local key that SQLite assigns on insert. The article and
 * employee values are stored as plain columns of the row.
 */
using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// An expense booked from an article; Submitted bookings are sent to the server.
    /// </summary>
    public class ExpenseBooking
    {
        [PrimaryKey, AutoIncrement]
        public int ExpenseBookingId { get; set; }
        /// <summary>
        /// The count of the article; ExpenseSaveMessage carries a new count together with a booking
        /// id.
        /// </summary>
        public int Number { get; set; }
        public DateTime Date { get; set; }
        public DateTime Timestamp { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// A separate flag from Sent; the row carries both.
        /// </summary>
        public bool Submitted { get; set; }
        public string ArticleNumber { get; set; }
        public string ArticleShortText { get; set; }
        public string ArticleDescription { get; set; }
        public long ArticleEan { get; set; }
        public string ArticleNfcId { get; set; }
        public string ArticleQrId { get; set; }
        public bool ArticleBillable { get; set; }
        public double ArticleQuantity { get; set; }
        public double ArticlePrice { get; set; }
        public string ArticleUnitShort { get; set; }
        public string ArticleUnitLong { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeComment { get; set; }
        public string EmployeeNumber { get; set; }
        /// <summary>
        /// Marks whether this row has gone to the server.
        /// </summary>
        public bool Sent { get; set; }
    }
}
