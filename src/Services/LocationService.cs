/*
 * Runs as an Android service that asks the system LocationManager for GPS updates when it is
 * created, with a 2000 ms minimum interval and no minimum distance. It raises LocationChanged for
 * each fix it receives. Clients reach it through the binder that OnBind returns, and OnDestroy
 * removes the updates.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;

namespace TordeRix.Android.Services
{
    /// <summary>
    /// Asks the LocationManager for GPS fixes while it runs and raises LocationChanged with each.
    /// </summary>
    [Service]
    public class LocationService : Service, ILocationListener
    {
        LocationManager _locationManager;

        public event EventHandler<LocationChangedEventArgs> LocationChanged;

        public bool IsGPSEnable
        {
            // Needs OnCreate to have run first, because _locationManager is only set there.
            get { return _locationManager.IsProviderEnabled(LocationManager.GpsProvider); }
        }

        public override void OnCreate()
        {
            base.OnCreate();
            _locationManager = (LocationManager)GetSystemService(Context.LocationService);
            _locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 2000, 0, this);
        }

        public override IBinder OnBind(Intent intent)
        {
            return new LocationServiceBinder(this);
        }

        public override void OnDestroy()
        {
            _locationManager.RemoveUpdates(this);
            base.OnDestroy();
        }

        public void OnLocationChanged(Location location)
        {
            if (LocationChanged != null)
                LocationChanged(this, new LocationChangedEventArgs(location));
        }
    }
}
