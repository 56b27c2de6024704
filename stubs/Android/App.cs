// Stand-in for the Android.App, Android.Content, Android.OS, Android.Net, Android.Graphics, Android.Runtime
// and Java.Lang types that the app calls; what they do runs on the console Device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Java.Lang
{
	public class Object { }
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		// Updates the ids of library resources: the app links no library, so there is nothing to update.
		public static void UpdateIdValues() { }
	}
}

namespace Android.Util
{
	static class Log { }
}

namespace Android.Graphics
{
	public readonly struct Color
	{
		readonly string _name;
		Color(string name) { _name = name; }
		public static Color Gray => new Color("gray");
		public static Color White => new Color("white");
		public override string ToString() => _name;
	}
}

namespace Android.Net
{
	public class Uri
	{
		readonly string _text;
		Uri(string text) { _text = text; }
		public static Uri Parse(string uriString) => new Uri(uriString);
		public override string ToString() => _text;
	}
}

namespace Android.OS
{
	public interface IBinder { }
	public class Binder : Java.Lang.Object, IBinder { }
	public class Bundle { }
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content
{
	public enum Bind { AutoCreate = 1 }

	public class ComponentName : Java.Lang.Object { }

	public interface IServiceConnection
	{
		void OnServiceConnected(ComponentName name, OS.IBinder service);
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionDial = "android.intent.action.DIAL";
		internal readonly string Action;
		internal readonly Net.Uri Data;
		internal readonly Type Component;

		public Intent(string action) { Action = action; }
		public Intent(string action, Net.Uri uri) { Action = action; Data = uri; }
		public Intent(Context packageContext, Type type) { Component = type; }
		public override string ToString() => Data == null ? Action : Action + " " + Data;
	}

	public abstract class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";
		public const string LocationService = "location";

		public Java.Lang.Object GetSystemService(string name) => name switch
		{
			LocationService => Device.LocationManager,
			InputMethodService => new Views.InputMethods.InputMethodManager(),
			_ => null,
		};

		// Every intent of the app is for another app (dialer, browser, settings): the device shows it.
		public void StartActivity(Intent intent) => Device.Intents.Add(intent.ToString());
		/// <summary>
		/// Android would also call OnStartCommand on the service. This stub only creates the
		/// service if needed and marks its record started.
		/// </summary>
		public ComponentName StartService(Intent service) { Device.Service(service.Component).Started = true; return new ComponentName(); }

		public bool BindService(Intent service, IServiceConnection conn, Bind flags)
		{
			var record = Device.Service(service.Component);
			record.Connections.Add(conn);
			// Android creates the service and calls OnBind later, on the main thread, only once
			// per intent, and then reuses the binder. This stub calls OnBind on the calling thread
			// at every BindService and posts only OnServiceConnected.
			var binder = record.Service.OnBind(service);
			Device.Post(() => conn.OnServiceConnected(new ComponentName(), binder));
			return true;
		}

		public void UnbindService(IServiceConnection conn)
		{
			// Android throws an IllegalArgumentException when the connection is not bound. This
			// stub then does nothing.
			foreach (var record in Device.Services.Values.Where(r => r.Connections.Remove(conn)).ToList())
				Device.EndIfUnused(record);
		}
	}
}

namespace Android.App
{
	using Android.Content;
	using Android.Views;

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute { }

	public class Application : Context
	{
		public static Context Context { get; internal set; }
	}

	public class Activity : Context
	{
		internal string LayoutName;
		internal List<View> Views = new List<View>();
		internal bool Finished;

		internal void Create() => OnCreate(null);
		protected virtual void OnCreate(OS.Bundle savedInstanceState) { }
		protected virtual void OnDestroy() { }
		public virtual void OnBackPressed() { Finished = true; OnDestroy(); }

		public void SetContentView(int layoutResID)
		{
			LayoutName = Device.ResourceName(GetType(), "Layout", layoutResID);
			Views = Device.Inflate(GetType(), LayoutName);
		}

		public T FindViewById<T>(int id) where T : View => (T)Views.FirstOrDefault(v => v.Id == id);
		public FragmentManager FragmentManager => new FragmentManager(this);

		public void RunOnUiThread(Action action)
		{
			if (Thread.CurrentThread == Device.UiThread)
				action();
			else
				Device.Post(action);
		}
	}

	public abstract class Service : Context
	{
		public virtual void OnCreate() { }
		public virtual void OnDestroy() { }
		public abstract OS.IBinder OnBind(Intent intent);

		public void StopSelf()
		{
			var record = Device.Services[GetType()];
			record.Started = false;
			Device.EndIfUnused(record);
		}
	}

	public class Fragment : Java.Lang.Object { }

	public class FragmentManager
	{
		readonly Activity _activity;
		internal FragmentManager(Activity activity) { _activity = activity; }
		public FragmentTransaction BeginTransaction() => new FragmentTransaction(_activity);
	}

	public class FragmentTransaction
	{
		readonly Activity _activity;
		readonly List<(int Container, Fragment Fragment)> _adds = new List<(int, Fragment)>();
		internal FragmentTransaction(Activity activity) { _activity = activity; }

		public FragmentTransaction Add(int containerViewId, Fragment fragment)
		{
			_adds.Add((containerViewId, fragment));
			return this;
		}

		public int Commit()
		{
			Device.Post(() =>
			{
				foreach (var add in _adds)
				{
					var container = _activity.FindViewById<View>(add.Container);
					if (container != null)
						container.Fragment = add.Fragment;
				}
			});
			// Android's Commit returns a negative number for a transaction that is not on the back
			// stack. This stub always returns 0.
			return 0;
		}
	}

	public class DialogClickEventArgs : EventArgs { }

	public class AlertDialog
	{
		internal string Title, Message;
		internal readonly List<(string Label, EventHandler<DialogClickEventArgs> Handler)> Buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();

		public class Builder
		{
			public Builder(Context context) { }
			public AlertDialog Create() => new AlertDialog();
		}

		public void SetTitle(string title) => Title = title;
		public void SetMessage(string message) => Message = message;
		public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => Buttons.Add((text, handler));
		public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => Buttons.Add((text, handler));
		public void Show() => Device.Dialogs.Add(this);
	}
}
