/*
 * Contract for authenticating a PIN into an Employee, with login flags and a settable current
 * employee.
 */
using System.Threading.Tasks;
using gardaRel.Shared.Models;

namespace gardaRel.Shared.Services
{
	public interface ILoginService
	{
        bool IsLoggedIn { get; }
		bool HasLocation { get; }
		bool HasDelivery { get; }
		Employee CurrentEmployee{ get; set; }
		Task<Employee> Authenticate(string pin);
	}
}
