/*
 * Keeps GPS updates running while LocationService runs and posts each fix to the server as JSON,
 * but only for a signed-in employee with HasLocation set. The service starts tracking in
 * OnStartCommand and stops it in OnDestroy. The listener derives from Java.Lang.Object so Android
 * can call it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Cirrious.CrossCore;
using gardaRel.Shared;
using gardaRel.Shared.Services;
using Newtonsoft.Json;

namespace gardaRel.Droid.Services
{
    /// <summary>
    /// Asks Android for position updates and posts each one of a signed-in employee with location
    /// tracking to the server.
    /// </summary>
    public class LocationConnectionService : Java.Lang.Object, ILocationConnectionService, ILocationListener
    {
        private LocationManager _locationManager;

        public void StartLocation()
        {
            // A non-null manager means updates are already requested, so a repeated start does not
            // register twice.
            if (_locationManager != null)
            {
                return;
            }
            _locationManager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
            // At most one update a minute (60000 ms), and only after moving at least 50 m.
            _locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 60000, 50, this);
        }

        public void StopLocation()
        {
            if (_locationManager != null)
            {
                _locationManager.RemoveUpdates(this);
                // Clearing the field lets a later StartLocation request updates again.
                _locationManager = null;
            }
        }

        public async void OnLocationChanged(Location location)
        {
            var login = Mvx.Resolve<ILoginService>();
            // Checked on every fix, so signing out stops the posting without stopping GPS.
            if (!login.HasLocation)
            {
                return;
            }
            // Serialized with the property names EmployeeId, Latitude, Longitude and Timestamp.
            // Timestamp is the phone's local time when the fix is handled, not the time of the
            // fix.
            var position = new { EmployeeId = login.CurrentEmployee.EmployeeId, location.Latitude, location.Longitude, Timestamp = DateTime.Now };
            await Mvx.Resolve<IWebService>().Post(SharedConstants.LocationUrl, null, JsonConvert.SerializeObject(position));
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }
    }

    /// <summary>
    /// The background service that keeps location tracking running.
    /// </summary>
    [Service]
    public class LocationService : Service
    {
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Mvx.Resolve<ILocationConnectionService>().StartLocation();
            // Sticky asks Android to recreate the service after it is killed, so tracking resumes.
            return StartCommandResult.Sticky;
        }

        public override void OnDestroy()
        {
            Mvx.Resolve<ILocationConnectionService>().StopLocation();
            base.OnDestroy();
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }
    }
}
