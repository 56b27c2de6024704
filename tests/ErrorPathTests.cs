/*
 * Drives the app through the failures it must survive: an unknown code, an unreachable server, a
 * mission the server closes during tracking, and ending a mission without calling-card text. Each
 * test reads the printed screen and the calls the server received.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace MissionAgent.Tests
{
	// The error paths that the jobs rest on.
	public class ErrorPathTests
	{
		[Fact]
		public void LogIn_UnknownCodeOrNoServer_ShowsTheErrorOverTheLoginPage()
		{
			using (var run = new PhoneRun())
			{
				var screen = run.Do("type editText ZZ9", "tap loginButton");
				Assert.Contains("] LoginPage\n", screen);
				// The header line ends with the layout name, so the error dialog is shown over
				// LoginPage. The dialog line is then printed with its title, message and buttons.
				Assert.Contains("dialog \"Erreur\": \"Code mission inconnu\" [ok]\n", screen);
			}
			using (var run = new PhoneRun(withServer: false))
			{
				Assert.Contains("dialog \"Erreur\": \"Impossible de contacter le serveur\" [ok]\n", run.Do("type editText A1", "tap loginButton"));
			}
		}

		[Fact]
		public async Task UpdateLocation_ErrorAnswer_ShowsTheErrorAndGoesToLoginPage()
		{
			using var run = new PhoneRun();
			run.Do("type editText A1", "tap loginButton");
			// The platform closes the mission meanwhile.
			using (var client = new HttpClient())
				await client.GetStringAsync(run.Address + "?MainService=MobileService&SubService=EndService&missionId=101");
			var screen = run.Do("gps 45.7641 4.8358");
			Assert.Contains("] LoginPage\n", screen);
			Assert.Contains("dialog \"Erreur\": \"Mission terminée\" [ok]\n", screen);
		}

		[Fact]
		public void EndMission_WithoutCallingCardText_AsksForIt()
		{
			using var run = new PhoneRun();
			Assert.Contains("dialog \"Avis de passage\"", run.Do("type editText B2", "tap loginButton", "gps 45.77 4.85", "tap endMissionButton"));
			Assert.Contains("dialog \"Avis de passage\"", run.Do("press ok", "touch callingcardText", "tap endMissionButton"));
			// Both taps on endMissionButton find the text empty, so no EndService call may reach
			// the server.
			Assert.DoesNotContain(run.Calls, c => c.StartsWith("EndService"));
		}
	}
}
