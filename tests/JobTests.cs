/*
 * Walks through the app's jobs, one test each, from login through taking and ending service to
 * leaving the app. Each test types device commands and matches the printed screen and the calls
 * the mission server logged. In these runs, codes A1 and B2 lead to missions 101 and 102, and the
 * tests expect B2's mission to be taken already.
 */
using System.Linq;
using Xunit;

namespace MissionAgent.Tests
{
	// One test a job of the app, in the order of the jobs.
	public class JobTests
	{
		[Fact]
		public void Start_ShowsLoginPage_AndKeepsTheLastCodeAfterLogOff()
		{
			using var run = new PhoneRun();
			// The first screen must match exactly: a header line with the activity label and
			// layout name, then one indented line per view with its quoted text.
			Assert.Equal("[Sécurité Mobile] LoginPage\n  editText \"\"\n  loginButton \"Connexion\"\n", run.Screen);
			var screen = run.Do("type editText A1", "tap loginButton", "tap logOffButton");
			Assert.Contains("] LoginPage\n  editText \"A1\"\n", screen);
		}

		[Fact]
		public void LogIn_NewMissionOpensTakeService_StartedMissionOpensMainPage()
		{
			using var run = new PhoneRun();
			// Pressing enter in the code field logs in just as the button does. A mission not yet
			// taken opens TakeServicePage, and a taken one opens MainPage.
			Assert.Contains("] TakeServicePage\n", run.Do("type editText A1", "key editText enter"));
			Assert.Contains("] MainPage\n", run.Do("tap logOffButton", "type editText B2", "tap loginButton"));
			Assert.Equal(new[] { "Login codemission=A1", "Login codemission=B2" }, run.Calls);
		}

		[Fact]
		public void GpsCheck_GpsOffAtConnection_OpensLocationSettingsAndLoginPage()
		{
			using var run = new PhoneRun();
			var screen = run.Do("gps off", "type editText A1", "tap loginButton");
			Assert.Contains("dialog \"Géolocalisation désactivée\"", screen);
			screen = run.Do("press ok");
			Assert.Contains("] LoginPage\n", screen);
			// The intent line prints only the action, because this settings intent carries no
			// data.
			Assert.Contains("intent android.settings.LOCATION_SOURCE_SETTINGS\n", screen);
		}

		[Fact]
		public void TakeServicePage_ShowsTheMission_WaitsForGps_ThenTakesService()
		{
			using var run = new PhoneRun();
			var screen = run.Do("type editText A1", "tap loginButton");
			// The camera and marker come from the login answer's missionLocation
			// {lat:45.764lng:4.8357}. LatLng prints them with the invariant culture as
			// 45.764,4.8357.
			Assert.Contains("mapContainer map 45.764,4.8357 zoom 15, compass, my location; marker \"Boulangerie Martin 12 rue des Lilas, Lyon\" at 45.764,4.8357\n", screen);
			Assert.Contains("gpsLabel \"En attente du GPS…\"\n", screen);
			Assert.Contains("takeServiceButton \"Prise de service\" disabled\n", screen);
			Assert.Contains("dialog \"Moyens d'accès\": \"Porte de service côté cour\"", run.Do("tap moyensAccesButton"));
			Assert.Contains("intent android.intent.action.VIEW http://photos.example/101.jpg?size=large\n", run.Do("press ok", "tap photoButton"));

			screen = run.Do("gps 45.7641 4.8358");
			// After the first fix, the label is printed with its Gone visibility in lower case,
			// and the button no longer carries the disabled mark.
			Assert.Contains("gpsLabel \"En attente du GPS…\" gone\n", screen);
			Assert.Contains("takeServiceButton \"Prise de service\"\n", screen);
			Assert.Contains("] TakeServicePage\n", run.Do("tap takeServiceButton", "press Annuler"));
			Assert.Contains("] MainPage\n", run.Do("tap takeServiceButton", "press Oui"));
			// Cancelling with Annuler sends nothing, so there is exactly one TakeService call, and
			// it carries the fix in the {lat:…lng:…} form.
			Assert.Equal("TakeService missionId=101 location={lat:45.7641lng:4.8358}", run.Calls.Single(c => c.StartsWith("TakeService")));
		}

		[Fact]
		public void MainPage_ShowsDecodedTexts_AndClearsPlaceholdersOnTouch()
		{
			using var run = new PhoneRun();
			var screen = run.Do("type editText B2", "tap loginButton", "tap consignesButton");
			// The server sends a newline as \n and a semicolon as #DOTCOMA#, so this message shows
			// that the app decodes both.
			Assert.Contains("dialog \"Consignes\": \"Vérifier les issues\nFermer la grille; éteindre l'atelier\"", screen);
			Assert.Contains("dialog \"Codes\": \"Grille 1975\nBureau 2230\"", run.Do("press ok", "tap codeButton"));
			screen = run.Do("press ok", "touch userText", "touch callingcardText");
			// Touching each field clears its placeholder, so both fields print as empty.
			Assert.Contains("userText \"\"\n  callingcardText \"\"\n", screen);
		}

		[Fact]
		public void EndMission_SendsTheReport_ThenLogsIntoTheNextOpenMission_ElseLoginPage()
		{
			using var run = new PhoneRun();
			var screen = run.Do("type editText A1", "tap loginButton", "tap logOffButton", "type editText B2", "tap loginButton",
				"touch callingcardText", "type callingcardText Boîte aux lettres", "tap endMissionButton");
			Assert.Contains("dialog \"Fin de service\"", screen);
			screen = run.Do("press Oui");
			Assert.Contains("dialog \"Mission validée\"", screen);
			Assert.Contains("] TakeServicePage\n", screen);
			// No fix was received, so location is EMPTY, and the untouched userText sends its
			// placeholder, Remarques.
			Assert.Contains("EndService missionId=102 location=EMPTY usertext=Remarques callingcardtext=Boîte aux lettres", run.Calls);
			// After ending mission 102, the app logs in again with A1, the other mission of this
			// run, which is not yet taken and so opens on TakeServicePage.
			Assert.Equal("Login codemission=A1", run.Calls.Last());

			screen = run.Do("press ok", "gps 45.77 4.85", "tap takeServiceButton", "press Oui", "touch userText", "touch callingcardText", "type callingcardText Sous la porte",
				"tap endMissionButton", "press Oui");
			Assert.Contains("] LoginPage\n", screen);
			// With both missions ended, the app returns to LoginPage, and the cleared userText is
			// sent as EMPTY.
			Assert.Equal("EndService missionId=101 location={lat:45.77lng:4.85} usertext=EMPTY callingcardtext=Sous la porte", run.Calls.Last());
		}

		[Fact]
		public void CommonControls_CallEmergencyAndPlatform_AndLogOffStopsTracking()
		{
			using var run = new PhoneRun();
			// A DIAL intent prints its action, then its tel: data. The emergency call also reports
			// AlertEmergencyCall to the server.
			Assert.Contains("intent android.intent.action.DIAL tel:0123456789\n", run.Do("type editText A1", "tap loginButton", "tap emergencyCallButton"));
			Assert.Contains("AlertEmergencyCall missionId=101", run.Calls);
			Assert.Contains("intent android.intent.action.DIAL tel:0472000001\n", run.Do("tap platformPhoneButton"));
			Assert.Contains("] LoginPage\n", run.Do("tap logOffButton", "gps 45.7641 4.8358"));
			// After log off, a fix must lead to no UpdateLocation, which shows that tracking has
			// stopped.
			Assert.DoesNotContain(run.Calls, c => c.StartsWith("UpdateLocation"));
		}

		[Fact]
		public void MissionTabs_KeepTheLastThree_AndLogInAgainOnTap()
		{
			using var run = new PhoneRun();
			var screen = run.Do("type editText A1", "tap loginButton", "tap logOffButton", "type editText B2", "tap loginButton", "tap logOffButton",
				"type editText C3", "tap loginButton");
			Assert.Contains("photoButton \"Photo\" disabled invisible\n", screen);
			screen = run.Do("tap logOffButton", "type editText D4", "tap loginButton");
			// After four logins, tabs remain only for the last three missions. The current mission
			// is white and the others gray, because Color prints its name.
			Assert.Contains("missionButton01 \"102\" gray\n  missionButton02 \"103\" gray\n  missionButton03 \"104\" white\n", screen);
			screen = run.Do("tap missionButton01");
			Assert.Contains("] MainPage\n  missionButton01 \"102\" white\n", screen);
			Assert.Equal("Login codemission=B2", run.Calls.Last());
		}

		[Fact]
		public void LocationTracking_SendsEveryFix()
		{
			using var run = new PhoneRun();
			run.Do("type editText B2", "tap loginButton", "gps 45.77 4.85 30", "gps 45.7702 4.8503");
			// Both fixes are sent, including the first one with an accuracy of 30.
			Assert.Equal(new[] { "UpdateLocation missionId=102 location={lat:45.77lng:4.85}", "UpdateLocation missionId=102 location={lat:45.7702lng:4.8503}" },
				run.Calls.Where(c => c.StartsWith("UpdateLocation")));
			// A fix that can't be sent leaves the agent on the mission.
			run.StopServer();
			Assert.DoesNotContain("dialog", run.Do("gps 45.7703 4.8504"));
			Assert.Contains("] MainPage\n", run.Screen);
		}

		[Fact]
		public void Back_FromMissionPagesToLoginPage_ThenOutOfTheApp()
		{
			using var run = new PhoneRun();
			Assert.Contains("] LoginPage\n", run.Do("type editText A1", "tap loginButton", "back"));
			Assert.Contains("] LoginPage\n", run.Do("type editText B2", "tap loginButton", "back"));
			// Back on LoginPage finishes the activity, so the device prints the closed line and
			// ends with exit code 0.
			Assert.Contains("[the app is closed]\n", run.Do("back"));
			Assert.Equal(0, run.ExitCode);
		}
	}
}
