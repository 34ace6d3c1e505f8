namespace gardaRel.Shared.DisplayModels
{
    /// <summary>
    /// A task as its screen shows it.
    /// </summary>
    public class TaskDisplay
    {
        public int ParentTaskId { get; set; }
        public string ShortText { get; set; }
        public string Comment { get; set; }
        public bool Started { get; set; }
    }
}
