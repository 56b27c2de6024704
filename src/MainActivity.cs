/*
 * Runs a single-activity mission client that switches between a login layout, a take-service
 * layout with a map, and a main mission layout by calling SetContentView and recording the shown
 * layout in _currentViewId. Every server exchange goes through CallWebService, which builds a GET
 * query on ServiceAddress and parses a semicolon-separated key=value reply into tuples. LogIn
 * stores the mission fields in static properties that the later pages and the map callback read,
 * and starts the location service once per session. GPS fixes arrive through
 * HandleLocationChanged, which keeps _lastLocation, enables the take-service button and reports
 * the position in the background. Up to three recent missions are held in the _noMission slots,
 * with their codes in _codeMissionDictionary, so the user can switch between them or move on after
 * ending one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;

using System.Net;
using Android.Locations;
using TordeRix.Android.Services;

namespace TordeRix.Android
{
	/// <summary>
	/// MainLauncher makes this the app's entry activity, and the portrait lock means rotation does
	/// not recreate the activity and reset the view state held in its fields.
	/// </summary>
	[Activity(Label = "Sécurité Mobile", MainLauncher = true, Icon = "@drawable/icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
	public class MainActivity : Activity
	{
		/// <summary>
		/// Base URL to which CallWebService appends the MainService/SubService query and the
		/// escaped parameters.
		/// </summary>
		public static string ServiceAddress = "https://www.mission-server.example/SecuriteMobile/WebServices.php";
		/// <summary>
		/// Shown by every error path when the reply has no "message" field, which is also what
		/// happens when all three download attempts fail and the reply is empty.
		/// </summary>
		public static string ErrorMessage_UnableToContactServeur = "Impossible de contacter le serveur";

		/// <summary>
		/// True between a successful LogIn and the next GoToLoginPage; it guards
		/// StartLocationService and StopLocationService so each runs once per session.
		/// </summary>
		bool _serviceLocationEnable = false;

		/// <summary>
		/// Most recent fix from HandleLocationChanged; it stays null until the first fix after
		/// login, and GetLocationFormatted sends "EMPTY" in its place.
		/// </summary>
		Location _lastLocation = null;

		//identifie quel view est affichée
		public int _currentViewId;
		/// <summary>
		/// Kept as a field so UpdateUIGPSState can enable it when the first fix arrives; it is only
		/// wired on the take-service page.
		/// </summary>
		Button _buttonTakeService;

		/// <summary>
		/// Last code that logged in successfully, written back into the login box when the login
		/// page is shown again.
		/// </summary>
		string _previousMissionCode = null;

		/// <summary>
		/// Filled by LogIn from the server reply; the fields are static so the nested
		/// OnMapReadyHandler can read them without an activity reference.
		/// </summary>
		public static string MissionID { get; set; }
		public static string CodeMission { get; set; }
		public static string Instructions { get; set; }
		public static string TakeServiceDate { get; set; }
		public static string AccessWay { get; set; }
		public static string Address { get; set; }
		public static string PlatformPhone { get; set; }
		public static string FinalClientName { get; set; }
		public static string MissionLocation { get; set; }
		public static string URLPhoto { get; set; }
		public static string Codes { get; set; }

		/// <summary>
		/// Mission IDs shown on the three mission buttons, in slot order; a null or empty slot
		/// hides its button.
		/// </summary>
		static string _noMission01 = null;
		static string _noMission02 = null;
		static string _noMission03 = null;

		/// <summary>
		/// Maps a mission ID to the code used to log in to it, so a mission button can run LogIn
		/// again; entries are added and never removed.
		/// </summary>
		static Dictionary<string,string> _codeMissionDictionary = new Dictionary<string, string>();




		/// <summary>
		/// Reference fix for the no-movement check; it is cleared on each take-service page and
		/// replaced every three minutes.
		/// </summary>
		Location _locationThreeMinuteAgo = null;
		/// <summary>
		/// Time of _locationThreeMinuteAgo, expressed as total minutes since DateTime's zero point.
		/// </summary>
		double _previousLocationTime;

		/// <summary>
		/// Kept in a field so OnDestroy can unsubscribe the same delegate instance.
		/// </summary>
		EventHandler<ServiceConnectedEventArgs> _locationServiceConnected;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

            // When the service connects with GPS off, a dialog offers the system location settings
            // and returns to login; location updates are only hooked when GPS is on.
            _locationServiceConnected = (object sender, ServiceConnectedEventArgs e) => 
            {
            	//check is GPS is enable
                if (!App.Current.LocationService.IsGPSEnable)
                {
					var alert = new AlertDialog.Builder(this).Create();
					alert.SetTitle("Géolocalisation désactivée");
					alert.SetMessage("Vous devez autoriser la géolocalisation pour pouvoir utiliser Sécurité Mobile");
					alert.SetButton("ok", (s, ev) => 
					{ 
						var intent = new Intent("android.settings.LOCATION_SOURCE_SETTINGS");
						StartActivity(intent);
						GoToLoginPage();
					});
					alert.Show();
                    return;
                }

                App.Current.LocationService.LocationChanged += HandleLocationChanged;

            };
            App.Current.LocationServiceConnected += _locationServiceConnected;

			ControlLicence();
			GoToLoginPage();

		}
		/// <summary>
		/// Detaches both handlers so App.Current stops calling into a destroyed activity.
		/// </summary>
		protected override void OnDestroy()
		{
			App.Current.LocationServiceConnected -= _locationServiceConnected;
			if (App.Current.LocationService != null)
				App.Current.LocationService.LocationChanged -= HandleLocationChanged;
			base.OnDestroy();
		}
		/// <summary>
		/// Fetches the page on a worker task; only an exact reply of "error" raises the dialog, and
		/// any exception is swallowed, so the app keeps running when the server cannot be reached.
		/// </summary>
		void ControlLicence()
		{
			var task = new Task(() =>
			{
				try
				{
					using (WebClient client = new WebClient())
					{
						var result = client.DownloadString("http://licence.vendor.example/SecuriteMobile/Mobile.html");
						
						if(result == "error")
						{
							// The dialog has to be built on the UI thread, so it is posted from
							// the worker task; its button ends the process.
							RunOnUiThread(() => 
							{
								var alert = new AlertDialog.Builder(this).Create();
								alert.SetTitle("Licence non valide");
								alert.SetMessage("Cette application ne dispose pas d'une licence valide!");
								alert.SetButton("ok", (s, args) => { System.Environment.Exit(0); });
								alert.Show();
							});
						}
					}
				}
				catch (Exception)
				{
				}
			});

			task.Start();
		}
		/// <summary>
		/// Leaving for login stops location tracking and forgets the last fix, so the next login
		/// starts without a stale position.
		/// </summary>
		void GoToLoginPage()
		{
			if(_serviceLocationEnable)
			{
				App.StopLocationService();
				_serviceLocationEnable = false;
				_lastLocation = null;
			}

			// _currentViewId must be set together with SetContentView, because OnBackPressed,
			// UpdateUIGPSState and HandleLocationChanged all branch on it.
			_currentViewId = Resource.Layout.LoginPage;
			SetContentView(_currentViewId);

			var editTextCode = FindViewById<EditText>(Resource.Id.editText);
			var loginButton = FindViewById<Button>(Resource.Id.loginButton);
			// Each call inflates a fresh layout, so these handlers are attached to new views and
			// do not pile up.
			loginButton.Click += (object sender, EventArgs args) => {
				if(LogIn(editTextCode.Text))
				{
					_previousMissionCode = editTextCode.Text;

					// The keyboard is only hidden on success; on failure ShowError has already
					// reloaded the login page.
					InputMethodManager im = (InputMethodManager) GetSystemService(Context.InputMethodService);
					im.HideSoftInputFromWindow(editTextCode.WindowToken, 0);
				}
			};

			if(_previousMissionCode != null)
			{
				editTextCode.Text = _previousMissionCode;
			}

			editTextCode.KeyPress += (object sender, View.KeyEventArgs args) => {

				// Only the key-down Enter event logs in; marking it handled stops the box from
				// taking the key, and every other key is left unhandled so typing still works.
				if (args.Event.Action == KeyEventActions.Down && args.KeyCode == Keycode.Enter)
				{
					args.Handled = true;

					if(LogIn(editTextCode.Text))
					{
						_previousMissionCode = editTextCode.Text;

						InputMethodManager im = (InputMethodManager) GetSystemService(Context.InputMethodService);
						im.HideSoftInputFromWindow(editTextCode.WindowToken, 0);
					}
				}
				else
					args.Handled = false;
			};
		}
		/// <summary>
		/// From the main or take-service page, Back returns to login and stops location tracking;
		/// only the login page passes Back on, and any other layout ignores it.
		/// </summary>
		public override void OnBackPressed()
		{
			if(_currentViewId == Resource.Layout.MainPage)
				GoToLoginPage();
			else if(_currentViewId == Resource.Layout.LoginPage)
				base.OnBackPressed();
			else if(_currentViewId == Resource.Layout.TakeServicePage)
				GoToLoginPage();
		}

		/// <summary>
		/// Success needs a "state" other than "error" plus a "missionId"; otherwise the server's
		/// message is shown, the login page reloads and false is returned.
		/// </summary>
		bool LogIn(string codeMission)
		{
			var parsedRep = CallWebService("Login", new Tuple<string, string>("codemission", codeMission));

			var state = parsedRep.FirstOrDefault(p => p.Item1 == "state");
			var missionId = parsedRep.FirstOrDefault(p => p.Item1 == "missionId");

			if(state == null || state.Item2 == "error" || missionId == null)
			{
				var message = parsedRep.FirstOrDefault(p => p.Item1 == "message");
				ShowError("Erreur", message == null ? ErrorMessage_UnableToContactServeur : message.Item2);
				CodeMission = null;
				return false;
			}

			CodeMission = codeMission;
			MissionID = missionId.Item2;
			// The server sends newlines as a backslash followed by n, and semicolons as #DOTCOMA#
			// because ';' separates reply fields. Both are restored here, so A#DOTCOMA#B\nC
			// becomes "A;B", a line break, then "C".
			Instructions = parsedRep.FirstOrDefault(p => p.Item1 == "instruction").Item2.Replace ("\\n", "\n").Replace("#DOTCOMA#", ";");
			AccessWay = parsedRep.FirstOrDefault(p => p.Item1 == "accessway").Item2.Replace ("\\n", "\n").Replace("#DOTCOMA#", ";");
			Codes =  parsedRep.FirstOrDefault(p => p.Item1 == "codes").Item2.Replace ("\\n", "\n").Replace("#DOTCOMA#", ";");
			Address = parsedRep.FirstOrDefault(p => p.Item1 == "address").Item2.Replace ("\\n", "\n").Replace("#DOTCOMA#", ";");
			PlatformPhone = parsedRep.FirstOrDefault(p => p.Item1 == "platformPhone").Item2.Replace ("\\n", "\n").Replace("#DOTCOMA#", ";");
			FinalClientName = parsedRep.FirstOrDefault(p => p.Item1 == "finalClientName").Item2.Replace ("\\n", "\n").Replace("#DOTCOMA#", ";");
			MissionLocation = parsedRep.FirstOrDefault(p => p.Item1 == "missionLocation").Item2.Replace ("\\n", "\n").Replace("#DOTCOMA#", ";");
			URLPhoto = parsedRep.FirstOrDefault(p => p.Item1 == "urlPhoto").Item2.Replace ("\\n", "\n").Replace("#DOTCOMA#", ";");


			// Started once per session; switching missions through LogIn leaves the service
			// running.
			if(_serviceLocationEnable == false)
			{
				App.StartLocationService();
				_serviceLocationEnable = true;
			}

			// A mission the server reports as already started skips the confirmation page and
			// opens the main page directly.
			if(state.Item2 == "success_mission_already_started")
			{
				GoToMainPage();
			}
			else
			{
				GoToTakeServicePage();
			}
			return true;
		}
		/// <summary>
		/// Shows the mission details and a map, and keeps the take-service button disabled until a
		/// GPS fix is available.
		/// </summary>
		void GoToTakeServicePage()
		{
			_currentViewId = Resource.Layout.TakeServicePage;
			SetContentView(_currentViewId);

			InitializeCommonControls();

			// Restarts the no-movement check for this page.
			_locationThreeMinuteAgo = null;

			MapFragment mapFrag = MapFragment.NewInstance();
			var fragTransaction = FragmentManager.BeginTransaction();
			fragTransaction.Add(Resource.Id.mapContainer, mapFrag);
			fragTransaction.Commit();
			// OnMapReadyHandler reads the static MissionLocation, FinalClientName and Address,
			// which LogIn sets before this page opens.
			mapFrag.GetMapAsync(new OnMapReadyHandler());


			FindViewById<Button>(Resource.Id.moyensAccesButton).Click += (object sender, EventArgs e) => {
				ShowMsgBox("Moyens d'accès", AccessWay);
			};

			var photoButton = FindViewById<Button>(Resource.Id.photoButton);
			photoButton.Click += (object sender, EventArgs e) => {

				// Any failure to parse or open the photo URL is ignored.
				try{
					var uri = global::Android.Net.Uri.Parse(URLPhoto);
					var intent = new Intent(Intent.ActionView, uri);
					StartActivity(intent);
				}catch{}

			};

			if (string.IsNullOrWhiteSpace(URLPhoto)) {
				photoButton.Enabled = false;
				photoButton.Visibility = ViewStates.Invisible;
			} else {
				photoButton.Enabled = true;
				photoButton.Visibility = ViewStates.Visible;
			}


			_buttonTakeService = FindViewById<Button>(Resource.Id.takeServiceButton);
			// If a fix already exists, the UpdateUIGPSState call at the end of this method enables
			// it at once; otherwise the first location event does.
			_buttonTakeService.Enabled = false;
			_buttonTakeService.Click += (object sender, EventArgs e) => {

				var alert = new AlertDialog.Builder(this).Create();
				alert.SetTitle("Début de mission");
				alert.SetMessage("Etes-vous certain?");
				alert.SetButton("Oui", (s2, args) => 
				{ 
					// Sends the last fix, or "EMPTY" if none has arrived yet.
					var parsedRep = CallWebService("TakeService", new Tuple<string, string>("missionId", MissionID), new Tuple<string, string>("location", GetLocationFormatted(_lastLocation)));

					var state = parsedRep.FirstOrDefault(p => p.Item1 == "state");
					// A missing state means the call failed or the reply could not be read;
					// ShowError also sends the user back to login.
					if(state == null || state.Item2 == "error")
					{
						var message = parsedRep.FirstOrDefault(p => p.Item1 == "message");
						ShowError("Erreur", message == null ? ErrorMessage_UnableToContactServeur : message.Item2);
						return;
					}
	
					GoToMainPage();
				});
				alert.SetButton2("Annuler", (s2, args) => 
				{ 
					return; 
				});
				alert.Show();
			};

			UpdateUIGPSState();
		}
		/// <summary>
		/// Wires the buttons shared by the take-service and main pages, and places the current
		/// mission in one of the three history slots.
		/// </summary>
		void InitializeCommonControls()
		{
			FindViewById<Button>(Resource.Id.emergencyCallButton).Click += (object sender, EventArgs e) => {

					// The emergency alert goes out on a worker task, so the dialer opens without
					// waiting for the server.
					var task = new Task(() =>
					{
						CallWebService("AlertEmergencyCall", new Tuple<string, string>("missionId", MissionID));
					});
					task.Start();


					var uri = global::Android.Net.Uri.Parse("tel:0123456789");
                    var intent = new Intent(Intent.ActionDial, uri);
                    StartActivity(intent);
			};

			FindViewById<Button>(Resource.Id.platformPhoneButton).Click += (object sender, EventArgs e) => {

					var uri = global::Android.Net.Uri.Parse("tel:" + PlatformPhone);
                    var intent = new Intent(Intent.ActionDial, uri);
                    StartActivity(intent);
			};

			FindViewById<Button>(Resource.Id.logOffButton).Click += (object sender, EventArgs e) => {

                    GoToLoginPage();
			};


			var button01 = FindViewById<Button>(Resource.Id.missionButton01);
			var button02 = FindViewById<Button>(Resource.Id.missionButton02);
			var button03 = FindViewById<Button>(Resource.Id.missionButton03);

			// The buttons first show the slot values from before the current mission is placed.
			button01.Text = _noMission01;
			button02.Text = _noMission02;
			button03.Text = _noMission03;

			button01.Visibility = string.IsNullOrEmpty(_noMission01) ? ViewStates.Invisible : ViewStates.Visible;
			button02.Visibility = string.IsNullOrEmpty(_noMission02) ? ViewStates.Invisible : ViewStates.Visible;
			button03.Visibility = string.IsNullOrEmpty(_noMission03) ? ViewStates.Invisible : ViewStates.Visible;

			// The first code seen for a mission ID is kept; a later login to the same ID with
			// another code does not replace it.
			if(! _codeMissionDictionary.ContainsKey(MissionID))
				_codeMissionDictionary.Add(MissionID, CodeMission);

			// Picks the first slot that is empty or already holds this mission. With slots {12,
			// 15, empty} and mission 20, slot 3 is used; with {12, 15, 18}, the slots shift left
			// to {15, 18, 20}, and 12 leaves the buttons while its code stays in the dictionary.
			Button activeButton = null;
			if(button01.Visibility == ViewStates.Invisible || button01.Text == MissionID)
			{
				activeButton = button01;
				_noMission01 = MissionID;
			}
			else if(button02.Visibility == ViewStates.Invisible || button02.Text == MissionID)
			{
				activeButton = button02;
				_noMission02 = MissionID;
			}
			else if(button03.Visibility == ViewStates.Invisible || button03.Text == MissionID)
			{
				activeButton = button03;
				_noMission03 = MissionID;
			}
			else
			{
				button01.Text = button02.Text;
				button02.Text = button03.Text;

				activeButton = button03;

				_noMission01 = _noMission02;
				_noMission02 = _noMission03;
				_noMission03 = MissionID;
			}

			// Gray marks the other missions and white the current one.
			button01.SetTextColor(global::Android.Graphics.Color.Gray);
			button02.SetTextColor(global::Android.Graphics.Color.Gray);
			button03.SetTextColor(global::Android.Graphics.Color.Gray);

			activeButton.SetTextColor(global::Android.Graphics.Color.White);
			activeButton.Text = MissionID;
			activeButton.Visibility = ViewStates.Visible;

			// Tapping the current mission does nothing; tapping another one logs in again with its
			// stored code, which reloads the page and rebuilds these handlers.
			button01.Click += (object sender, EventArgs e) => {

				if(activeButton == button01)
					return;

				LogIn(_codeMissionDictionary[button01.Text]);
			};


			button02.Click += (object sender, EventArgs e) => {

				if(activeButton == button02)
					return;

				LogIn(_codeMissionDictionary[button02.Text]);

			};

			button03.Click += (object sender, EventArgs e) => {


				if(activeButton == button03)
					return;

				LogIn(_codeMissionDictionary[button03.Text]);

			};

		}


		/// <summary>
		/// Page for a started mission: information dialogs, remark fields and end of mission.
		/// </summary>
		void GoToMainPage()
		{
			_currentViewId = Resource.Layout.MainPage;
			SetContentView(_currentViewId);

			InitializeCommonControls();

			FindViewById<Button>(Resource.Id.moyensAccesButton).Click += (object sender, EventArgs e) => {
				ShowMsgBox("Moyens d'accès", AccessWay);
			};

			FindViewById<Button>(Resource.Id.consignesButton).Click += (object sender, EventArgs e) => {
				ShowMsgBox("Consignes", Instructions);
			};

			FindViewById<Button>(Resource.Id.codeButton).Click += (object sender, EventArgs e) => {
				ShowMsgBox("Codes", Codes);
			};
				
		    var endMissionButton = FindViewById<Button>(Resource.Id.endMissionButton);
			var editText_userText = FindViewById<MultiAutoCompleteTextView>(Resource.Id.userText);
			// Placeholder text is cleared on first touch; leaving Handled false lets the view
			// still take focus and place the cursor.
			editText_userText.Touch += (object sender, View.TouchEventArgs e) =>
			{
				if (editText_userText.Text == "Remarques")
				{
					editText_userText.Text = "";
				}
				e.Handled = false;
			};
			var editText_callingCard = FindViewById<MultiAutoCompleteTextView>(Resource.Id.callingcardText);
			editText_callingCard.Touch += (object sender, View.TouchEventArgs e) =>
			{
				if (editText_callingCard.Text == "Emplacement de l'avis de passage")
				{
					editText_callingCard.Text = "";
				}
				e.Handled = false;
			};

			UpdateUIGPSState();

			endMissionButton.Click += (object sender, EventArgs e) => {

				RunOnUiThread(() => 
				{	    
					// Ending a mission requires the calling card location, so the placeholder or
					// blank text stops the confirmation.
					if (editText_callingCard.Text == "Emplacement de l'avis de passage" || string.IsNullOrWhiteSpace(editText_callingCard.Text))
					{
						ShowMsgBox("Avis de passage", "Veuillez renseigner l'emplacement de l'avis de passage.");
						return;
					}
					var alert = new AlertDialog.Builder(this).Create();
					alert.SetTitle("Fin de service");
					alert.SetMessage("Etes-vous certain de vouloir valider cette mission?");
	                alert.SetButton("Oui", (s2, args) => 
					{ 
						// Empty fields are sent as the literal "EMPTY", the same marker
						// GetLocationFormatted uses when there is no fix.
						string userText = editText_userText.Text;
						if (string.IsNullOrEmpty(userText))
						{
							userText = "EMPTY";
						}

						string callingCardText = editText_callingCard.Text;
						if (string.IsNullOrEmpty(callingCardText))
						{
							callingCardText = "EMPTY";
						}

						var parsedRep = CallWebService("EndService", new Tuple<string, string>("missionId", MissionID), new Tuple<string, string>("location", GetLocationFormatted(_lastLocation)), new Tuple<string, string>("usertext", userText), new Tuple<string, string>("callingcardtext", callingCardText));
						var state = parsedRep.FirstOrDefault(p => p.Item1 == "state");
						if(state == null || state.Item2 == "error")
						{
							var message = parsedRep.FirstOrDefault(p => p.Item1 == "message");
							ShowError("Erreur", message == null ? ErrorMessage_UnableToContactServeur : message.Item2);
							return;
						}

						// On success, EndMission removes the ended mission from the slots and
						// opens the next one.
						ShowMsgBox("Mission validée","Veuillez attendre le sms de confirmation pour quitter les lieux.");
						EndMission();

					});
					alert.SetButton2("Annuler", (s2, args) => 
					{
						return;
					});
					alert.Show();
				});
			};
		}

		/// <summary>
		/// Shifts later slots left over the ended mission and clears slot 3, then logs in to slot
		/// 1, or slot 2 if slot 1 is empty, or shows login. With {12, 15, 18}, ending 12 gives {15,
		/// 18, null} and opens 15, while ending 18 gives {12, 15, null} and opens 12.
		/// </summary>
		void EndMission()
		{
			if(MissionID == _noMission01 || MissionID == _noMission02)
			{
				if(MissionID == _noMission01)
					_noMission01 = _noMission02;

				_noMission02 = _noMission03;
			}

			_noMission03 = null;

			string missionIdToForward = null;

			if(!string.IsNullOrEmpty(_noMission02))
				missionIdToForward = _noMission02;

			// Slot 1 wins because it is checked last and overwrites the slot 2 choice.
			if(!string.IsNullOrEmpty(_noMission01))
				missionIdToForward = _noMission01;

			if(!string.IsNullOrEmpty(missionIdToForward))
			{
				LogIn(_codeMissionDictionary[missionIdToForward]);
			}
			else
			{
				GoToLoginPage();
			}


		}

		/// <summary>
		/// Acts once, on the take-service page when a fix exists: it enables the button and hides
		/// the GPS label, and otherwise does nothing.
		/// </summary>
		void UpdateUIGPSState()
		{
			if (_currentViewId == Resource.Layout.TakeServicePage && _lastLocation != null && _buttonTakeService != null) {
				if (_buttonTakeService.Enabled == false) {
					_buttonTakeService.Enabled = true;
					FindViewById<TextView> (Resource.Id.gpsLabel).Visibility = ViewStates.Gone;
				}
			} 
		}

		/// <summary>
		/// After showing the dialog it reloads the login page, which also stops location tracking.
		/// </summary>
		void ShowError(string title, string content)
		{
			var alert = new AlertDialog.Builder(this).Create();
			alert.SetTitle(title);
            alert.SetMessage(content);
            alert.SetButton("ok", (s, args) => {
            	return; 
            });
			alert.Show();

			GoToLoginPage();
		}

		void ShowMsgBox(string title, string content)
		{
			var alert = new AlertDialog.Builder(this).Create();
			alert.SetTitle(title);
			alert.SetMessage(content);
			alert.SetButton("ok", (s, args) => { return; });
			alert.Show();
		}

		/// <summary>
		/// Returns true only when the reply has a state other than "error"; on failure it shows the
		/// message and reloads login.
		/// </summary>
		bool TakeService()
		{

			var parsedRep = CallWebService("TakeService", new Tuple<string, string>("missionId", MissionID), new Tuple<string, string>("location", GetLocationFormatted(_lastLocation)));
				
			var state = parsedRep.FirstOrDefault(p => p.Item1 == "state");
			if(state == null || state.Item2 == "error")
			{
				var message = parsedRep.FirstOrDefault(p => p.Item1 == "message");
				ShowError("Erreur", message == null ? ErrorMessage_UnableToContactServeur : message.Item2);
				return false;
			}

			return true;

		}

		/// <summary>
		/// Same contract as TakeService, but without the remark and calling card fields that the
		/// main page's end button sends.
		/// </summary>
		bool EndService()
		{
			var parsedRep = CallWebService("EndService", new Tuple<string, string>("missionId", MissionID), new Tuple<string, string>("location", GetLocationFormatted(_lastLocation)));
				
			var state = parsedRep.FirstOrDefault(p => p.Item1 == "state");
			if(state == null || state.Item2 == "error")
			{
				var message = parsedRep.FirstOrDefault(p => p.Item1 == "message");
				ShowError("Erreur : ", message == null ? ErrorMessage_UnableToContactServeur : message.Item2);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Invariant culture keeps '.' as the decimal separator on any device locale; 48.85 and
		/// 2.35 give "{lat:48.85lng:2.35}", the same layout OnMapReadyHandler parses from
		/// MissionLocation.
		/// </summary>
		string GetLocationFormatted(Location location)
		{
			if (location == null)
				return "EMPTY";
			return "{lat:" + location.Latitude.ToString(CultureInfo.InvariantCulture) + "lng:" + location.Longitude.ToString(CultureInfo.InvariantCulture) + "}";
		}


	
		/// <summary>
		/// Builds a GET URL with each name and value escaped and a null value sent as empty; for
		/// example, ("missionId","7") adds "&amp;missionId=7".
		/// </summary>
		public List<Tuple<string,string>> CallWebService(string subServiceName, params Tuple<string,string>[] additionalParameter)
		{
			string callUrl = ServiceAddress + "?MainService=MobileService&SubService=" + subServiceName;

			foreach(var p in additionalParameter)
			{
				callUrl = callUrl + "&" + Uri.EscapeDataString(p.Item1) + "=" + Uri.EscapeDataString(p.Item2 ?? string.Empty);
			}

			using (var webClient = new WebClient()) 
			{
				
				string rep = "";
				// Up to three attempts with exceptions swallowed; after three failures rep stays
				// "", the parse returns an empty list, and callers treat that as an unreachable
				// server.
				for (int tryIndex = 0; tryIndex < 3; tryIndex++)
				{
					try
					{
						rep = webClient.DownloadString(callUrl);
						break;
					}
					catch
					{
					}

				}

				var fields = rep.Split(';');
				var repList = new List<Tuple<string,string>>();
				foreach(var v in fields)
				{
					// Splits at the first '=' only, so values may contain '='; pieces without '='
					// are dropped, and repeated keys are all kept, though callers read only the
					// first.
					var keyValue = v.Split(new[] { '=' }, 2);
					if(keyValue.Length == 2)
						repList.Add(new Tuple<string, string>(keyValue[0], keyValue[1]));
				}

				return repList;
			}
		}

		/// <summary>
		/// The event may arrive off the UI thread, so fields and views are updated through
		/// RunOnUiThread; the server report runs on a worker task and its reply is handled back on
		/// the UI thread.
		/// </summary>
		public void HandleLocationChanged (object sender, LocationChangedEventArgs e)
		{
            RunOnUiThread(() =>
				{
					_lastLocation = e.Location;
					UpdateUIGPSState();

					// Send location to Sécurité Mobile server, off the UI thread
					var task = new Task(() =>
					{
						var updateLocationParsedRep = CallWebService("UpdateLocation", new Tuple<string, string>("missionId", MissionID), new Tuple<string, string>("location", GetLocationFormatted(e.Location)));
						RunOnUiThread(() =>
						{
							var updateLocationState = updateLocationParsedRep.FirstOrDefault(p => p.Item1 == "state");
							// Unlike the other calls, a reply with no state is ignored here; only
							// an explicit "error" shows the message and returns to login.
							if(updateLocationState != null && updateLocationState.Item2 == "error")
							{
								var message = updateLocationParsedRep.FirstOrDefault(p => p.Item1 == "message");
								ShowError("Erreur", message == null ? ErrorMessage_UnableToContactServeur : message.Item2);
								return;
							}

							// The no-movement check runs only on the take-service page and only
							// for fixes whose Android accuracy radius is under 20 metres.
							if(_currentViewId == Resource.Layout.TakeServicePage && e.Location.Accuracy < 20)
							{
								if(_locationThreeMinuteAgo == null)
								{
									_locationThreeMinuteAgo = e.Location;
									_previousLocationTime = TimeSpan.FromTicks(DateTime.UtcNow.Ticks).TotalMinutes;
								}
								else
								{
									// Once three minutes have passed since the reference, a move
									// of less than 3 metres sends AlertNoMovement, and the current
									// fix becomes the new reference either way. With the reference
									// at minute 100, a fix at 103.2 that is 1.5 m away alerts,
									// while one at 102.9 is skipped.
									if(TimeSpan.FromTicks(DateTime.UtcNow.Ticks).TotalMinutes >= _previousLocationTime + 3)
									{

										if(_locationThreeMinuteAgo.DistanceTo(e.Location) < 3)
										{
											var alertTask = new Task(() =>
											{
												CallWebService("AlertNoMovement", new Tuple<string, string>("missionId", MissionID), new Tuple<string, string>("location", GetLocationFormatted(e.Location)));
											});
											alertTask.Start();
										}

										_locationThreeMinuteAgo = e.Location;
										_previousLocationTime = TimeSpan.FromTicks(DateTime.UtcNow.Ticks).TotalMinutes;
									}
								}

							}
						});
					});
					task.Start();
						
				});
		}
		/// <summary>
		/// Centres the map at zoom 15 on the mission location, shows the user's own position and
		/// adds a marker titled with the client name and address.
		/// </summary>
		public class OnMapReadyHandler : Java.Lang.Object, IOnMapReadyCallback
		{
			public void OnMapReady (GoogleMap map) 
			{
				// Takes the text between "lat:" and "lng:", and between "lng:" and "}", so
				// "{lat:45.76lng:4.83}" gives "45.76" and "4.83".
				string finalLat = MainActivity.MissionLocation.Substring (MainActivity.MissionLocation.IndexOf("lat:")+4);
				finalLat = finalLat.Substring (0, finalLat.IndexOf("lng:"));
				string finalLong = MainActivity.MissionLocation.Substring (MainActivity.MissionLocation.IndexOf("lng:")+4);
				finalLong = finalLong.Substring (0, finalLong.IndexOf("}"));
                
				double longitude = Convert.ToDouble(finalLong, CultureInfo.InvariantCulture);
				double latitude = Convert.ToDouble(finalLat, CultureInfo.InvariantCulture);

				LatLng latLng = new LatLng (latitude, longitude);
				CameraPosition.Builder builder = CameraPosition.InvokeBuilder ();
				builder.Target (latLng);
				builder.Zoom (15);
				CameraUpdate cameraUpdate = CameraUpdateFactory.NewCameraPosition (builder.Build ());

				map.MoveCamera (cameraUpdate);
				map.UiSettings.CompassEnabled = true;
				map.MyLocationEnabled = true;
				map.AddMarker(new MarkerOptions().SetPosition(new LatLng(latitude, longitude)).SetTitle(MainActivity.FinalClientName + " " + MainActivity.Address));
			}
		}
	}
}
