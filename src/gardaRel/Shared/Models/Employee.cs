using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// An employee who signs in by PIN or scan code; DataLoaded marks whose orders the device holds.
    /// </summary>
    public class Employee
    {
        [PrimaryKey]
        public int EmployeeId { get; set; }
        public string EmployeeNumber { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public Sex Sex { get; set; }
        public string Pin { get; set; }
        public string ScanCode { get; set; }
        public bool HasLocation { get; set; }
        public bool HasDelivery { get; set; }
        public bool DataLoaded { get; set; }
    }
}
