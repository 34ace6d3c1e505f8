/*
 * Contract for syncing one employee's device and sending booking and work-time data, with flags
 * for running import and export.
 */
using System.Threading.Tasks;

namespace gardaRel.Shared.Services
{
	public interface ISyncService
    {
        bool IsImportRunning { get; }
        bool IsExportRunning { get; }
        Task<bool> SyncDevice(int employeeId);
        Task<bool> SendBookingData();
        Task<bool> SendWorkTimeData();
    }
}
