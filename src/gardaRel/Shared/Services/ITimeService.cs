/*
 * Contract for booking work time, tasks and orders; it exposes the active work time, task instance
 * and order instance, and its start, stop, switch and interrupt calls return a bool result
 * asynchronously.
 */
using System.Threading.Tasks;
using gardaRel.Shared.Models;

namespace gardaRel.Shared.Services
{
	public interface ITimeService
	{
        WorkTimeBooking ActiveWorkTime { get; }
        TaskInstance ActiveTaskInstance { get; }
        OrderInstance ActiveOrderInstance { get; }

        Task<bool> StartWorkTime(TimeType type);
        Task<bool> SwitchWorkTime(TimeType type);
        Task<bool> StopWorkTime();

        Task<bool> StartTask(int taskId, int orderId);
        Task<bool> StopTask();
        /// <summary>
        /// Unlike the other members, setting the task comment is synchronous and returns nothing.
        /// </summary>
        void SetTaskComment(string newComment);
        Task<bool> StartOrder (int orderId);
        Task<bool> StopOrder();
        Task<bool> InterruptOrder();
	}
}
