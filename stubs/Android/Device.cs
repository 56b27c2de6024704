// Stand-in for the phone: one UI thread, the app's layouts, services, the GPS, dialogs and the intents
// for other apps, driven from the console. After each command has settled it prints the screen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.App;
using Android.Gms.Maps;
using Android.Locations;
using Android.Views;
using Android.Widget;

namespace Android
{
	public static class Device
	{
		internal class ServiceRecord
		{
			internal Service Service;
			internal bool Started;
			internal readonly List<Content.IServiceConnection> Connections = new List<Content.IServiceConnection>();
		}

		// Runs the tasks that app code starts on the thread pool, and counts them so that a command settles.
		class TrackingScheduler : TaskScheduler
		{
			protected override void QueueTask(Task task)
			{
				Interlocked.Increment(ref _pending);
				ThreadPool.QueueUserWorkItem(_ => { TryExecuteTask(task); Interlocked.Decrement(ref _pending); });
			}

			protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) => !taskWasPreviouslyQueued && TryExecuteTask(task);
			protected override IEnumerable<Task> GetScheduledTasks() => Enumerable.Empty<Task>();
		}

		const string AndroidNs = "{http://schemas.android.com/apk/res/android}";
		static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
		static readonly TrackingScheduler Scheduler = new TrackingScheduler();
		static int _pending;
		static Exception _crash;
		static Activity _activity;

		internal static Thread UiThread;
		internal static readonly LocationManager LocationManager = new LocationManager();
		internal static readonly Dictionary<Type, ServiceRecord> Services = new Dictionary<Type, ServiceRecord>();
		internal static readonly List<AlertDialog> Dialogs = new List<AlertDialog>();
		internal static readonly List<string> Intents = new List<string>();

		internal static void Post(Action action)
		{
			Interlocked.Increment(ref _pending);
			Queue.Add(action);
		}

		static void Loop()
		{
			foreach (var action in Queue.GetConsumingEnumerable())
			{
				var task = new Task(action);
				task.RunSynchronously(Scheduler);
				// On Android, an uncaught exception on the main thread ends the app at once. Here
				// the fault is only stored, later posted actions still run, and Boot reports the
				// fault after the command has settled.
				if (task.IsFaulted)
					_crash = task.Exception.InnerException;
				Interlocked.Decrement(ref _pending);
			}
		}

		internal static ServiceRecord Service(Type type)
		{
			if (!Services.TryGetValue(type, out var record))
			{
				Services[type] = record = new ServiceRecord { Service = (Service)Activator.CreateInstance(type) };
				// Android calls OnCreate on the main thread. Here it runs on whichever thread
				// first asks for the service, for example the caller of StartService.
				record.Service.OnCreate();
			}
			return record;
		}

		internal static void EndIfUnused(ServiceRecord record)
		{
			if (record.Started || record.Connections.Count > 0)
				return;
			Services.Remove(record.Service.GetType());
			record.Service.OnDestroy();
		}

		static FieldInfo[] Resources(Type appType, string kind) =>
			appType.Assembly.GetTypes().First(t => t.FullName.EndsWith(".Resource+" + kind)).GetFields();

		internal static string ResourceName(Type appType, string kind, int value) =>
			Resources(appType, kind).First(f => (int)f.GetRawConstantValue() == value).Name;

		// Builds the views of Resources/layout/<name>.axml, shipped beside the app, in layout order.
		internal static List<View> Inflate(Type appType, string name)
		{
			var ids = Resources(appType, "Id");
			var views = new List<View>();
			foreach (var element in XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".axml")).Descendants())
			{
				var id = (string)element.Attribute(AndroidNs + "id");
				// Android inflates every element of a layout. Here, elements without android:id
				// are skipped, so they are never in Views and FindViewById cannot find them.
				if (id == null)
					continue;
				var type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName) ?? typeof(View);
				var view = (View)Activator.CreateInstance(type);
				view.IdName = id.Substring(id.IndexOf('/') + 1);
				view.Id = (int)ids.First(f => f.Name == view.IdName).GetRawConstantValue();
				if (view is TextView text)
					text.Text = ((string)element.Attribute(AndroidNs + "text"))?.Replace("\\'", "'");
				views.Add(view);
			}
			return views;
		}

		// Starts the activity that [Activity] marks MainLauncher, then takes commands until the input ends.
		public static int Boot(Assembly app, TextReader input, TextWriter output)
		{
			var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			UiThread = new Thread(Loop) { IsBackground = true };
			UiThread.Start();
			Application.Context = new Application();
			Post(() => { _activity = (Activity)Activator.CreateInstance(launcher); _activity.Create(); });
			var notes = new List<string>();
			for (var line = ""; line != null; line = input.ReadLine())
			{
				if (line.Trim().Length > 0)
					Execute(line.Trim(), notes);
				while (Volatile.Read(ref _pending) > 0)
					Thread.Sleep(5);
				if (_crash != null || _activity.Finished)
				{
					output.WriteLine(_crash != null ? "[the app crashed: " + _crash + "]" : "[the app is closed]");
					output.WriteLine("----");
					return _crash != null ? 1 : 0;
				}
				Print(output, notes);
			}
			return 0;
		}

		static void Execute(string line, List<string> notes)
		{
			var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			string arg(int i) => words.Length > i ? words[i] : "";
			switch (words[0])
			{
				case "sleep":
					Thread.Sleep(TimeSpan.FromSeconds(double.Parse(arg(1), CultureInfo.InvariantCulture)));
					return;
				case "press":
					var label = line.Substring(5).Trim();
					var dialog = Dialogs.LastOrDefault(d => d.Buttons.Any(b => b.Label == label));
					if (dialog == null)
						notes.Add("no dialog has a button " + label);
					else
						Post(() => { Dialogs.Remove(dialog); dialog.Buttons.First(b => b.Label == label).Handler(dialog, new DialogClickEventArgs()); });
					return;
				case "back":
					Post(() => { if (Dialogs.Count > 0) Dialogs.RemoveAt(Dialogs.Count - 1); else _activity.OnBackPressed(); });
					return;
				case "gps":
					if (arg(1) == "off" || arg(1) == "on")
						LocationManager.GpsEnabled = arg(1) == "on";
					else if (!LocationManager.GpsEnabled)
						notes.Add("the GPS is off: no fix");
					else if (words.Length < 3)
						notes.Add("usage: gps LAT LNG [ACCURACY]");
					else
					{
						var values = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
						var fix = new Location(LocationManager.GpsProvider) { Latitude = values[0], Longitude = values[1], Accuracy = values.Length > 2 ? (float)values[2] : 5 };
						Post(() => { foreach (var listener in LocationManager.Listeners.ToList()) listener.OnLocationChanged(fix); });
					}
					return;
			}
			var view = _activity.Views.FirstOrDefault(v => v.IdName == arg(1));
			if (!new[] { "tap", "type", "key", "touch" }.Contains(words[0]))
				notes.Add("unknown command: " + line);
			else if (view == null)
				notes.Add("no view " + arg(1) + " on this page");
			else if (Dialogs.Count > 0)
				notes.Add("a dialog is open");
			else if (!view.Enabled || view.Visibility != ViewStates.Visible)
				notes.Add(arg(1) + " is not enabled and visible");
			else if (words[0] == "tap")
				Post(view.RaiseClick);
			else if (words[0] == "touch")
				Post(view.RaiseTouch);
			else if (words[0] == "type" && view is EditText edit)
				Post(() => edit.Text = arg(2));
			else if (words[0] == "key" && arg(2) == "enter")
				Post(() => { view.RaiseKey(KeyEventActions.Down, Keycode.Enter); view.RaiseKey(KeyEventActions.Up, Keycode.Enter); });
			else
				notes.Add("cannot " + line);
		}

		static void Print(TextWriter output, List<string> notes)
		{
			foreach (var note in notes)
				output.WriteLine("? " + note);
			notes.Clear();
			output.WriteLine("[" + _activity.GetType().GetCustomAttribute<ActivityAttribute>().Label + "] " + _activity.LayoutName);
			foreach (var view in _activity.Views)
			{
				var line = "  " + view.IdName;
				if (view is TextView text)
					line += " \"" + text.Text + "\"" + (text.TextColor == null ? "" : " " + text.TextColor);
				if (!view.Enabled)
					line += " disabled";
				if (view.Visibility != ViewStates.Visible)
					line += " " + view.Visibility.ToString().ToLowerInvariant();
				if (view.Fragment is MapFragment map)
				{
					var camera = map.Map.Camera;
					line += camera == null ? " map" : " map " + camera.Target + " zoom " + camera.Zoom;
					line += (map.Map.UiSettings.CompassEnabled ? ", compass" : "") + (map.Map.MyLocationEnabled ? ", my location" : "");
					line += string.Concat(map.Map.Markers.Select(m => "; marker \"" + m.Title + "\" at " + m.Position));
				}
				output.WriteLine(line);
			}
			foreach (var dialog in Dialogs)
				output.WriteLine("  dialog \"" + dialog.Title + "\": \"" + dialog.Message + "\"" + string.Concat(dialog.Buttons.Select(b => " [" + b.Label + "]")));
			foreach (var intent in Intents)
				output.WriteLine("  intent " + intent);
			Intents.Clear();
			output.WriteLine("----");
			output.Flush();
		}
	}
}
