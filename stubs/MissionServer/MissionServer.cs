// Stand-in for the mission web service at MainActivity.ServiceAddress: answers the app's GET calls
// (MainService=MobileService, SubService=...) with "key=value;key=value", keeps each mission's state and
// prints every call it gets. Missions come from missions.json beside it. Usage: MissionServer PORT
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public class MissionServer
{
	public class Mission
	{
		public string Code { get; set; }
		public string Id { get; set; }
		public string Instruction { get; set; }
		public string AccessWay { get; set; }
		public string Codes { get; set; }
		public string Address { get; set; }
		public string PlatformPhone { get; set; }
		public string FinalClientName { get; set; }
		public double Lat { get; set; }
		public double Lng { get; set; }
		public string UrlPhoto { get; set; }
		public bool Taken { get; set; }
		public bool Ended { get; set; }
	}

	readonly HttpListener _listener = new HttpListener();
	readonly List<Mission> _missions;
	readonly Action<string> _log;

	public MissionServer(int port, string dataFile, Action<string> log)
	{
		_missions = JsonSerializer.Deserialize<List<Mission>>(File.ReadAllText(dataFile), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
		_log = log;
		_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		_listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public static void Main(string[] args)
	{
		new MissionServer(int.Parse(args[0]), Path.Combine(AppContext.BaseDirectory, "missions.json"), Console.WriteLine);
		Console.WriteLine("listening on http://127.0.0.1:" + args[0] + "/");
		Thread.Sleep(Timeout.Infinite);
	}

	public void Stop() => _listener.Close();

	void Serve()
	{
		while (true)
		{
			HttpListenerContext context;
			try { context = _listener.GetContext(); }
			catch (Exception) { return; }
			var body = Encoding.UTF8.GetBytes(Answer(context.Request.QueryString));
			context.Response.ContentType = "text/plain; charset=utf-8";
			context.Response.OutputStream.Write(body);
			context.Response.Close();
		}
	}

	static string Error(string message) => "state=error;message=" + message;

	// Encodes a value the way MainActivity.LogIn decodes it.
	static string Encode(string value) => (value ?? "").Replace("\n", "\\n").Replace(";", "#DOTCOMA#");

	string Answer(NameValueCollection query)
	{
		var subService = query["SubService"];
		_log(subService + string.Concat(query.AllKeys.Where(k => k != "MainService" && k != "SubService").Select(k => " " + k + "=" + query[k])));
		lock (_missions)
		{
			if (query["MainService"] != "MobileService")
				return Error("Service inconnu");
			if (subService == "Login")
			{
				var code = query["codemission"];
				var login = _missions.FirstOrDefault(m => !string.IsNullOrEmpty(code) && m.Code == code);
				if (login == null)
					return Error("Code mission inconnu");
				if (login.Ended)
					return Error("Mission terminée");
				return "state=" + (login.Taken ? "success_mission_already_started" : "success") + ";missionId=" + login.Id
					+ ";instruction=" + Encode(login.Instruction) + ";accessway=" + Encode(login.AccessWay) + ";codes=" + Encode(login.Codes)
					+ ";address=" + Encode(login.Address) + ";platformPhone=" + Encode(login.PlatformPhone)
					+ ";finalClientName=" + Encode(login.FinalClientName)
					+ ";missionLocation=" + string.Format(CultureInfo.InvariantCulture, "{{lat:{0}lng:{1}}}", login.Lat, login.Lng)
					+ ";urlPhoto=" + Encode(login.UrlPhoto);
			}
			var mission = _missions.FirstOrDefault(m => m.Id == query["missionId"]);
			if (!new[] { "TakeService", "UpdateLocation", "EndService", "AlertEmergencyCall", "AlertNoMovement" }.Contains(subService))
				return Error("Service inconnu");
			if (mission == null)
				return Error("Mission inconnue");
			if (mission.Ended)
				return Error("Mission terminée");
			if (subService == "TakeService")
				mission.Taken = true;
			if (subService == "EndService")
				mission.Ended = true;
			return "state=success";
		}
	}
}
