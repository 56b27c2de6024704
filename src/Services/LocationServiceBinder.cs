/*
 * Wraps a LocationService, given once at construction, in an Android Binder and exposes it
 * read-only, with an IsBound flag that this class never sets itself.
 */
using Android.OS;

namespace TordeRix.Android.Services
{
    public class LocationServiceBinder : Binder
    {


        protected LocationService service;

        public LocationService Service
        {
            get { return service; }
        }

        public bool IsBound { get; set; }

        public LocationServiceBinder(LocationService service)
        {
            this.service = service;
        }
    }
}
