/*
 * A SQLite row keyed by VehicleId; the key has no AutoIncrement, so callers supply it.
 */
using System;
using SQLite;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// A company vehicle.
    /// </summary>
    public class Vehicle
    {
        [PrimaryKey]
        public int VehicleId { get; set; }
        public string Name { get; set; }
        public string Registration { get; set; }
    }
}
