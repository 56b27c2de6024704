// Stand-in for the Android.Locations types that the app calls: the GPS fixes come from the console device.
using System;
using System.Collections.Generic;

namespace Android.Locations
{
	public interface ILocationListener
	{
		void OnLocationChanged(Location location);
	}

	public class Location : Java.Lang.Object
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public float Accuracy { get; set; }

		/// <summary>
		/// Drops the provider, which Android keeps as Provider.
		/// </summary>
		public Location(string provider) { }

		// Great-circle distance in metres on a sphere of the Earth's mean radius.
		public float DistanceTo(Location dest)
		{
			double rad = Math.PI / 180, dLat = (dest.Latitude - Latitude) * rad, dLng = (dest.Longitude - Longitude) * rad;
			double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(Latitude * rad) * Math.Cos(dest.Latitude * rad) * Math.Pow(Math.Sin(dLng / 2), 2);
			return (float)(2 * 6371008.8 * Math.Asin(Math.Sqrt(a)));
		}
	}

	public class LocationChangedEventArgs : EventArgs
	{
		public Location Location { get; }
		public LocationChangedEventArgs(Location location) { Location = location; }
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		internal bool GpsEnabled = true;
		internal readonly List<ILocationListener> Listeners = new List<ILocationListener>();

		public bool IsProviderEnabled(string provider) => provider == GpsProvider && GpsEnabled;
		/// <summary>
		/// Ignores provider, minTime and minDistance, which Android uses to throttle updates.
		/// </summary>
		public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener) => Listeners.Add(listener);
		public void RemoveUpdates(ILocationListener listener) => Listeners.Remove(listener);
	}
}
