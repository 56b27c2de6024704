// Stand-in for the Google Maps types that the app calls: the map keeps its camera, markers and settings,
// and the console device prints them.
using System.Collections.Generic;
using System.Globalization;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
	public interface IOnMapReadyCallback
	{
		void OnMapReady(GoogleMap map);
	}

	public class MapFragment : App.Fragment
	{
		internal readonly GoogleMap Map = new GoogleMap();
		public static MapFragment NewInstance() => new MapFragment();
		public void GetMapAsync(IOnMapReadyCallback callback) => Device.Post(() => callback.OnMapReady(Map));
	}

	public class UiSettings
	{
		public bool CompassEnabled { get; set; }
	}

	public class CameraUpdate
	{
		internal CameraPosition Position;
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewCameraPosition(CameraPosition position) => new CameraUpdate { Position = position };
	}

	public class GoogleMap : Java.Lang.Object
	{
		internal CameraPosition Camera;
		internal readonly List<Marker> Markers = new List<Marker>();

		public UiSettings UiSettings { get; } = new UiSettings();
		public bool MyLocationEnabled { get; set; }
		public void MoveCamera(CameraUpdate update) => Camera = update.Position;

		public Marker AddMarker(MarkerOptions options)
		{
			var marker = new Marker { Title = options.Title, Position = options.Position };
			Markers.Add(marker);
			return marker;
		}
	}
}

namespace Android.Gms.Maps.Model
{
	public class LatLng : Java.Lang.Object
	{
		public readonly double Latitude, Longitude;
		/// <summary>
		/// The real LatLng clamps latitude to the range -90 to 90 and wraps longitude into -180 to
		/// 180. This stub keeps both values exactly as given.
		/// </summary>
		public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1}", Latitude, Longitude);
	}

	public class CameraPosition : Java.Lang.Object
	{
		internal LatLng Target;
		internal float Zoom;

		public static Builder InvokeBuilder() => new Builder();

		public class Builder
		{
			readonly CameraPosition _position = new CameraPosition();
			public Builder Target(LatLng target) { _position.Target = target; return this; }
			public Builder Zoom(float zoom) { _position.Zoom = zoom; return this; }
			public CameraPosition Build() => _position;
		}
	}

	public class MarkerOptions : Java.Lang.Object
	{
		internal LatLng Position;
		internal string Title;
		public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
		public MarkerOptions SetTitle(string title) { Title = title; return this; }
	}

	public class Marker : Java.Lang.Object
	{
		internal string Title;
		internal LatLng Position;
	}
}
