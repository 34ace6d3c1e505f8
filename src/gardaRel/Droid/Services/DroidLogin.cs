using System.Collections.Generic;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using gardaRel.Shared;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;
using Newtonsoft.Json;

namespace gardaRel.Droid.Services
{
    /// <summary>
    /// Signs an employee in by PIN or scan code at the company server.
    /// </summary>
    public class DroidLogin : ILoginService
    {
        public Employee CurrentEmployee { get; set; }

        public bool IsLoggedIn
        {
            get { return CurrentEmployee != null; }
        }

        public bool HasLocation
        {
            get { return IsLoggedIn && CurrentEmployee.HasLocation; }
        }

        public bool HasDelivery
        {
            get { return IsLoggedIn && CurrentEmployee.HasDelivery; }
        }

        /// <summary>
        /// An unknown PIN, or no answer, ends in TaskCanceledException.
        /// </summary>
        public async Task<Employee> Authenticate(string pin)
        {
            var json = await Mvx.Resolve<IWebService>().Get(SharedConstants.ApiBase + "employees", new Dictionary<string, string> { { "pin", pin } });
            if (json == null)
            {
                throw new TaskCanceledException("No employee has this PIN.");
            }
            CurrentEmployee = JsonConvert.DeserializeObject<Employee>(json);
            return CurrentEmployee;
        }
    }
}
