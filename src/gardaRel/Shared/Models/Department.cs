using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// A department of the company.
    /// </summary>
    public class Department
    {
        [PrimaryKey]
        public int DepartmentId { get; set; }
        public string Name { get; set; }
    }
}
