using System;

namespace gardaRel.Shared.DisplayModels
{
    /// <summary>
    /// A checklist item with its done state, and the result and comment of its record.
    /// </summary>
    public class CheckListDisplay
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Required { get; set; }
        public bool Done { get; set; }
        public DateTime? Timestamp { get; set; }
        public bool Result { get; set; }
        public string Comment { get; set; }
    }
}
