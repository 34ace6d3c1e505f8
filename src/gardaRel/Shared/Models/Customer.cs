using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// A customer of the orders.
    /// </summary>
    public class Customer
    {
        [PrimaryKey]
        public int CustomerId { get; set; }
        public string Name { get; set; }
    }
}
