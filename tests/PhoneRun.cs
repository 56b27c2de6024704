using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace MissionAgent.Tests
{
	// The app in its own stubs/Phone process, as the README starts it, against a MissionServer on a loopback port.
	sealed class PhoneRun : IDisposable
	{
		readonly List<string> _calls = new List<string>();
		readonly MissionServer _server;
		readonly Process _phone;

		public string Address { get; }
		public string Screen { get; private set; }
		public int ExitCode => _phone.WaitForExit(10000) ? _phone.ExitCode : -1;

		public PhoneRun(bool withServer = true)
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Address = "http://127.0.0.1:" + port + "/WebServices.php";
			if (withServer)
				_server = new MissionServer(port, Path.Combine(AppContext.BaseDirectory, "missions.json"), call => { lock (_calls) _calls.Add(call); });
			var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, StandardInputEncoding = new UTF8Encoding(false), StandardOutputEncoding = Encoding.UTF8 };
			start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Phone.dll"));
			start.ArgumentList.Add(Address);
			// A phone set to French, as the agents' phones are.
			start.Environment["LC_ALL"] = "fr_FR.UTF-8";
			_phone = Process.Start(start);
			Read();
		}

		public List<string> Calls
		{
			get { lock (_calls) return new List<string>(_calls); }
		}

		// Types each command at the device's console and returns the screen printed after the last one.
		public string Do(params string[] commands)
		{
			foreach (var command in commands)
			{
				_phone.StandardInput.WriteLine(command);
				Read();
			}
			return Screen;
		}

		void Read()
		{
			var screen = new StringBuilder();
			for (var line = _phone.StandardOutput.ReadLine(); line != null && line != "----"; line = _phone.StandardOutput.ReadLine())
				screen.Append(line).Append('\n');
			Screen = screen.ToString();
		}

		public void StopServer() => _server.Stop();

		public void Dispose()
		{
			if (!_phone.HasExited)
				_phone.Kill();
			_server?.Stop();
		}
	}
}
