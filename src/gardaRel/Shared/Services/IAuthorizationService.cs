/*
 * Exposes an authorization flag and an async device authorization reporting success.
 */
using System.Threading.Tasks;

namespace gardaRel.Shared.Services
{
	public interface IAuthorizationService
    {
        bool IsAuthorized { get; }
        Task<bool> AuthorizeDevice();
    }
}
