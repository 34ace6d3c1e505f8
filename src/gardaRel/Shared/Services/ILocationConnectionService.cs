/*
 * Contract with two parameterless calls, one to start location and one to stop it.
 */
namespace gardaRel.Shared.Services
{
    public interface ILocationConnectionService
    {
        void StartLocation();
        void StopLocation();
    }
}
