/*
 * Enumerates five time categories; Stopped is first and so is the default.
 */
namespace gardaRel.Shared.Models
{
	public enum TimeType
	{
		Stopped,
		WorkTime,
		Travel,
		PaidLeave,
		Vacation
	}
}
