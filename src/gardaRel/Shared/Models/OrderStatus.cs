/*
 * Defines the five order states, with New first and Completed last.
 */
namespace gardaRel.Shared.Models
{
	public enum OrderStatus
	{
		New,
		Accepted,
		InProgress,
		Interrupted,
		Completed
	}
}
