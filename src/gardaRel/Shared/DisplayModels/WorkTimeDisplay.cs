using System;
using gardaRel.Shared.Models;

namespace gardaRel.Shared.DisplayModels
{
    /// <summary>
    /// A kind of work time, marked when it runs.
    /// </summary>
    public class WorkTimeDisplay
    {
        public string Name { get; set; }
        public TimeType Type { get; set; }
        public bool Running { get; set; }
        public DateTime? StartTime { get; set; }
    }
}
