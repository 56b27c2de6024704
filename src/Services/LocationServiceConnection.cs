/*
 * Takes the binder Android passes on connection and keeps it only if it is a
 * LocationServiceBinder. It then marks that binder bound and raises ServiceConnected with it, so
 * handlers must be attached before the connection arrives.
 */
using System;
using Android.Content;
using Android.OS;

namespace TordeRix.Android.Services
{
    /// <summary>
    /// Binds the LocationService: keeps the LocationServiceBinder it is handed and tells who listens.
    /// </summary>
    public class LocationServiceConnection : Java.Lang.Object, IServiceConnection
    {
        public event EventHandler<ServiceConnectedEventArgs> ServiceConnected;

        public LocationServiceBinder Binder { get; private set; }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            Binder = service as LocationServiceBinder;
            // Any other binder type leaves Binder null, sets no flag and raises no event.
            if (Binder == null)
                return;

            Binder.IsBound = true;
            if (ServiceConnected != null)
                ServiceConnected(this, new ServiceConnectedEventArgs { Binder = service });
        }
    }
}
