#pragma warning disable 1591

namespace TordeRix.Android {
	
	
	/// <summary>
	///  Helper class which holds all IDE mappings for this project
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010010
			public const int ambientEnabled = 2130771984;
			
			// aapt resource value: 0x7f010014
			public const int buttonSize = 2130771988;
			
			// aapt resource value: 0x7f010001
			public const int cameraBearing = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int cameraTargetLat = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int cameraTargetLng = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int cameraTilt = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int cameraZoom = 2130771973;
			
			// aapt resource value: 0x7f010013
			public const int circleCrop = 2130771987;
			
			// aapt resource value: 0x7f010015
			public const int colorScheme = 2130771989;
			
			// aapt resource value: 0x7f010012
			public const int imageAspectRatio = 2130771986;
			
			// aapt resource value: 0x7f010011
			public const int imageAspectRatioAdjust = 2130771985;
			
			// aapt resource value: 0x7f010006
			public const int liteMode = 2130771974;
			
			// aapt resource value: 0x7f010000
			public const int mapType = 2130771968;
			
			// aapt resource value: 0x7f010016
			public const int scopeUris = 2130771990;
			
			// aapt resource value: 0x7f010007
			public const int uiCompass = 2130771975;
			
			// aapt resource value: 0x7f01000f
			public const int uiMapToolbar = 2130771983;
			
			// aapt resource value: 0x7f010008
			public const int uiRotateGestures = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int uiScrollGestures = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int uiTiltGestures = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int uiZoomControls = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int uiZoomGestures = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int useViewLifecycle = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int zOrderOnTop = 2130771982;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f070008
			public const int common_action_bar_splitter = 2131165192;
			
			// aapt resource value: 0x7f070011
			public const int common_google_signin_btn_text_dark = 2131165201;
			
			// aapt resource value: 0x7f070009
			public const int common_google_signin_btn_text_dark_default = 2131165193;
			
			// aapt resource value: 0x7f07000b
			public const int common_google_signin_btn_text_dark_disabled = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int common_google_signin_btn_text_dark_focused = 2131165196;
			
			// aapt resource value: 0x7f07000a
			public const int common_google_signin_btn_text_dark_pressed = 2131165194;
			
			// aapt resource value: 0x7f070012
			public const int common_google_signin_btn_text_light = 2131165202;
			
			// aapt resource value: 0x7f07000d
			public const int common_google_signin_btn_text_light_default = 2131165197;
			
			// aapt resource value: 0x7f07000f
			public const int common_google_signin_btn_text_light_disabled = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int common_google_signin_btn_text_light_focused = 2131165200;
			
			// aapt resource value: 0x7f07000e
			public const int common_google_signin_btn_text_light_pressed = 2131165198;
			
			// aapt resource value: 0x7f070013
			public const int common_plus_signin_btn_text_dark = 2131165203;
			
			// aapt resource value: 0x7f070000
			public const int common_plus_signin_btn_text_dark_default = 2131165184;
			
			// aapt resource value: 0x7f070002
			public const int common_plus_signin_btn_text_dark_disabled = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int common_plus_signin_btn_text_dark_focused = 2131165187;
			
			// aapt resource value: 0x7f070001
			public const int common_plus_signin_btn_text_dark_pressed = 2131165185;
			
			// aapt resource value: 0x7f070014
			public const int common_plus_signin_btn_text_light = 2131165204;
			
			// aapt resource value: 0x7f070004
			public const int common_plus_signin_btn_text_light_default = 2131165188;
			
			// aapt resource value: 0x7f070006
			public const int common_plus_signin_btn_text_light_disabled = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int common_plus_signin_btn_text_light_focused = 2131165191;
			
			// aapt resource value: 0x7f070005
			public const int common_plus_signin_btn_text_light_pressed = 2131165189;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int Background = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int Background_logo = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int button = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int button_default = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int button_press = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int Button_send = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int ButtonInfo = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int ButtonInfo_default = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int ButtonInfo_press = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int ButtonSend = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int ButtonSend_default = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int ButtonSend_press = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int common_full_open_on_phone = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int common_google_signin_btn_icon_dark = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int common_google_signin_btn_icon_dark_disabled = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int common_google_signin_btn_icon_dark_focused = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int common_google_signin_btn_icon_dark_normal = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int common_google_signin_btn_icon_dark_pressed = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int common_google_signin_btn_icon_light = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int common_google_signin_btn_icon_light_disabled = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int common_google_signin_btn_icon_light_focused = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int common_google_signin_btn_icon_light_normal = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int common_google_signin_btn_icon_light_pressed = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int common_google_signin_btn_text_dark = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int common_google_signin_btn_text_dark_disabled = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int common_google_signin_btn_text_dark_focused = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int common_google_signin_btn_text_dark_normal = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int common_google_signin_btn_text_dark_pressed = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int common_google_signin_btn_text_light = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int common_google_signin_btn_text_light_disabled = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int common_google_signin_btn_text_light_focused = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int common_google_signin_btn_text_light_normal = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int common_google_signin_btn_text_light_pressed = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int common_ic_googleplayservices = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int common_plus_signin_btn_icon_dark = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int common_plus_signin_btn_icon_dark_disabled = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int common_plus_signin_btn_icon_dark_focused = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int common_plus_signin_btn_icon_dark_normal = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int common_plus_signin_btn_icon_dark_pressed = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int common_plus_signin_btn_icon_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int common_plus_signin_btn_icon_light_disabled = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int common_plus_signin_btn_icon_light_focused = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int common_plus_signin_btn_icon_light_normal = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int common_plus_signin_btn_icon_light_pressed = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int common_plus_signin_btn_text_dark = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int common_plus_signin_btn_text_dark_disabled = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int common_plus_signin_btn_text_dark_focused = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int common_plus_signin_btn_text_dark_normal = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int common_plus_signin_btn_text_dark_pressed = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int common_plus_signin_btn_text_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int common_plus_signin_btn_text_light_disabled = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int common_plus_signin_btn_text_light_focused = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int common_plus_signin_btn_text_light_normal = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int common_plus_signin_btn_text_light_pressed = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int GuardingLife_Icon_mobile = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int GuardingLife_Icon_mobile_bg = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int Icon = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int Input = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int InputBottom = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int InputBottomRight = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int InputCenter = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int InputCenterRight = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int InputTop = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int InputTopRight = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int line = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int Logo_Exit = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int Panel = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int Text_Logo = 2130837571;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f080020
			public const int moyensAccesButton = 2131230752;
			
			// aapt resource value: 0x7f080021
			public const int codeButton = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int consignesButton = 2131230754;
			
			// aapt resource value: 0x7f08002b
			public const int photoButton = 2131230763;
			
			// aapt resource value: 0x7f08001e
			public const int emergencyCallButton = 2131230750;
			
			// aapt resource value: 0x7f08001d
			public const int platformPhoneButton = 2131230749;
			
			// aapt resource value: 0x7f08001b
			public const int logOffButton = 2131230747;
			
			// aapt resource value: 0x7f080017
			public const int missionButton01 = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int missionButton02 = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int missionButton03 = 2131230745;
			
			// aapt resource value: 0x7f08002c
			public const int takeServiceButton = 2131230764;
			
			// aapt resource value: 0x7f080027
			public const int callingcardText = 2131230759;
			
			// aapt resource value: 0x7f08002a
			public const int userText = 2131230762;
			
			// aapt resource value: 0x7f08002e
			public const int mapContainer = 2131230766;
			
			// aapt resource value: 0x7f080005
			public const int adjust_height = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int adjust_width = 2131230726;
			
			// aapt resource value: 0x7f08000a
			public const int auto = 2131230730;
			
			// aapt resource value: 0x7f080023
			public const int endMissionButton = 2131230755;
			
			// aapt resource value: 0x7f080014
			public const int loginButton = 2131230740;
			
			// aapt resource value: 0x7f08000b
			public const int dark = 2131230731;
			
			// aapt resource value: 0x7f080013
			public const int editText = 2131230739;
			
			// aapt resource value: 0x7f080025
			public const int frameLayout1 = 2131230757;
			
			// aapt resource value: 0x7f080000
			public const int hybrid = 2131230720;
			
			// aapt resource value: 0x7f080007
			public const int icon_only = 2131230727;
			
			// aapt resource value: 0x7f08000e
			public const int imageView1 = 2131230734;
			
			// aapt resource value: 0x7f08000c
			public const int light = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int linearLayout1 = 2131230733;
			
			// aapt resource value: 0x7f080010
			public const int linearLayout3 = 2131230736;
			
			// aapt resource value: 0x7f080029
			public const int linearLayout4 = 2131230761;
			
			// aapt resource value: 0x7f080016
			public const int linearLayout5 = 2131230742;
			
			// aapt resource value: 0x7f08001a
			public const int linearLayout6 = 2131230746;
			
			// aapt resource value: 0x7f08001c
			public const int linearLayout7 = 2131230748;
			
			// aapt resource value: 0x7f08001f
			public const int linearLayout8 = 2131230751;
			
			// aapt resource value: 0x7f080015
			public const int linearLayout9 = 2131230741;
			
			// aapt resource value: 0x7f080001
			public const int none = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int normal = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int satellite = 2131230723;
			
			// aapt resource value: 0x7f080008
			public const int standard = 2131230728;
			
			// aapt resource value: 0x7f080011
			public const int tableLayout1 = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int tableRow2 = 2131230738;
			
			// aapt resource value: 0x7f080026
			public const int tableRow3 = 2131230758;
			
			// aapt resource value: 0x7f080024
			public const int tableRow5 = 2131230756;
			
			// aapt resource value: 0x7f080028
			public const int tableRow6 = 2131230760;
			
			// aapt resource value: 0x7f080004
			public const int terrain = 2131230724;
			
			// aapt resource value: 0x7f08000f
			public const int textView1 = 2131230735;
			
			// aapt resource value: 0x7f08002d
			public const int gpsLabel = 2131230765;
			
			// aapt resource value: 0x7f080009
			public const int wide = 2131230729;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f060000
			public const int google_play_services_version = 2131099648;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f040000
			public const int LoginPage = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int MainPage = 2130968577;

			// aapt resource value: 0x7f040002
			public const int TakeServicePage = 2130968578;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f030000
			public const int Icon = 2130903040;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f050020
			public const int app_name = 2131034144;
			
			// aapt resource value: 0x7f050001
			public const int auth_google_play_services_client_facebook_display_name = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int auth_google_play_services_client_google_display_name = 2131034112;
			
			// aapt resource value: 0x7f050018
			public const int common_google_play_services_api_unavailable_text = 2131034136;
			
			// aapt resource value: 0x7f05000a
			public const int common_google_play_services_enable_button = 2131034122;
			
			// aapt resource value: 0x7f050009
			public const int common_google_play_services_enable_text = 2131034121;
			
			// aapt resource value: 0x7f050008
			public const int common_google_play_services_enable_title = 2131034120;
			
			// aapt resource value: 0x7f050007
			public const int common_google_play_services_install_button = 2131034119;
			
			// aapt resource value: 0x7f050005
			public const int common_google_play_services_install_text_phone = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int common_google_play_services_install_text_tablet = 2131034118;
			
			// aapt resource value: 0x7f050004
			public const int common_google_play_services_install_title = 2131034116;
			
			// aapt resource value: 0x7f050013
			public const int common_google_play_services_invalid_account_text = 2131034131;
			
			// aapt resource value: 0x7f050012
			public const int common_google_play_services_invalid_account_title = 2131034130;
			
			// aapt resource value: 0x7f050011
			public const int common_google_play_services_network_error_text = 2131034129;
			
			// aapt resource value: 0x7f050010
			public const int common_google_play_services_network_error_title = 2131034128;
			
			// aapt resource value: 0x7f050003
			public const int common_google_play_services_notification_ticker = 2131034115;
			
			// aapt resource value: 0x7f05001c
			public const int common_google_play_services_restricted_profile_text = 2131034140;
			
			// aapt resource value: 0x7f05001b
			public const int common_google_play_services_restricted_profile_title = 2131034139;
			
			// aapt resource value: 0x7f05001a
			public const int common_google_play_services_sign_in_failed_text = 2131034138;
			
			// aapt resource value: 0x7f050019
			public const int common_google_play_services_sign_in_failed_title = 2131034137;
			
			// aapt resource value: 0x7f050002
			public const int common_google_play_services_unknown_issue = 2131034114;
			
			// aapt resource value: 0x7f050015
			public const int common_google_play_services_unsupported_text = 2131034133;
			
			// aapt resource value: 0x7f050014
			public const int common_google_play_services_unsupported_title = 2131034132;
			
			// aapt resource value: 0x7f050016
			public const int common_google_play_services_update_button = 2131034134;
			
			// aapt resource value: 0x7f05000c
			public const int common_google_play_services_update_text = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int common_google_play_services_update_title = 2131034123;
			
			// aapt resource value: 0x7f05000f
			public const int common_google_play_services_updating_text = 2131034127;
			
			// aapt resource value: 0x7f05000e
			public const int common_google_play_services_updating_title = 2131034126;
			
			// aapt resource value: 0x7f05000d
			public const int common_google_play_services_wear_update_text = 2131034125;
			
			// aapt resource value: 0x7f050017
			public const int common_open_on_phone = 2131034135;
			
			// aapt resource value: 0x7f05001d
			public const int common_signin_button_text = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int common_signin_button_text_long = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int hello = 2131034143;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Styleable {
			
			// aapt resource value: { 0x7f010011, 0x7f010012, 0x7f010013 }
			public static int[] LoadingImageView = new int[] {
					2130771985,
					2130771986,
					2130771987};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			// aapt resource value: { 0x7f010000, 0x7f010001, 0x7f010002, 0x7f010003, 0x7f010004, 0x7f010005, 0x7f010006, 0x7f010007, 0x7f010008, 0x7f010009, 0x7f01000a, 0x7f01000b, 0x7f01000c, 0x7f01000d, 0x7f01000e, 0x7f01000f, 0x7f010010 }
			public static int[] MapAttrs = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984};
			
			// aapt resource value: 16
			public const int MapAttrs_ambientEnabled = 16;
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 6
			public const int MapAttrs_liteMode = 6;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 7
			public const int MapAttrs_uiCompass = 7;
			
			// aapt resource value: 15
			public const int MapAttrs_uiMapToolbar = 15;
			
			// aapt resource value: 8
			public const int MapAttrs_uiRotateGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiScrollGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiTiltGestures = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomControls = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_uiZoomGestures = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_useViewLifecycle = 13;
			
			// aapt resource value: 14
			public const int MapAttrs_zOrderOnTop = 14;
			
			// aapt resource value: { 0x7f010014, 0x7f010015, 0x7f010016 }
			public static int[] SignInButton = new int[] {
					2130771988,
					2130771989,
					2130771990};
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
