/*
 * Names three order detail cases: checklist, task running, task not running.
 */
namespace gardaRel.Shared.DisplayModels
{
    public enum OrderDetailType
    {
        CheckList,
        TaskRunning,
        TaskNotRunning
    }
}
