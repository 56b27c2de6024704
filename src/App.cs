/*
 * Keeps one App for the whole process that starts the LocationService, binds to it through a
 * LocationServiceConnection, and passes that connection's ServiceConnected event on as
 * LocationServiceConnected, with itself as sender. LocationService stays null while the connection
 * has no Binder, so callers should wait for the event before using it.
 */
using System;
using Android.App;
using Android.Content;
using TordeRix.Android.Services;

namespace TordeRix.Android
{
	/// <summary>
	/// Starts, binds and stops the LocationService, and tells when it is connected.
	/// </summary>
	public class App
	{
		static readonly App current = new App();

		readonly LocationServiceConnection _locationServiceConnection = new LocationServiceConnection();

		public event EventHandler<ServiceConnectedEventArgs> LocationServiceConnected;

		public static App Current
		{
			get { return current; }
		}

		public LocationService LocationService
		{
			get { return _locationServiceConnection.Binder == null ? null : _locationServiceConnection.Binder.Service; }
		}

		App()
		{
			_locationServiceConnection.ServiceConnected += (object sender, ServiceConnectedEventArgs e) => {
				if (LocationServiceConnected != null)
					LocationServiceConnected(this, e);
			};
		}

		public static void StartLocationService()
		{
			var intent = new Intent(Application.Context, typeof(LocationService));
			Application.Context.StartService(intent);
			Application.Context.BindService(intent, current._locationServiceConnection, Bind.AutoCreate);
		}

		public static void StopLocationService()
		{
			var service = current.LocationService;
			Application.Context.UnbindService(current._locationServiceConnection);
			// The service was also started with StartService, and on Android unbinding alone does
			// not end a started service, so StopSelf clears the started state too.
			if (service != null)
				service.StopSelf();
		}
	}
}
