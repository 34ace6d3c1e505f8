using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// An article from the server's list; unit 8 marks the articles of delivery notes.
    /// </summary>
    public class Article
    {
        [PrimaryKey]
        public int ArticleId { get; set; }
        public string ArticleNumber { get; set; }
        public string ShortText { get; set; }
        public string Description { get; set; }
        public long EanNumber { get; set; }
        public string ScanCode { get; set; }
        public string QrCode { get; set; }
        public bool Billable { get; set; }
        public double Quantity { get; set; }
        public double Price { get; set; }
        public int UnitId { get; set; }
        public string UnitShort { get; set; }
        public string UnitLong { get; set; }
    }
}
