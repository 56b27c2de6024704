// Stand-in for the phone's launcher: points the app at the mission server given as argument, if any,
// then boots the activity that [Activity] marks MainLauncher on the console device.
using System;
using TordeRix.Android;

if (args.Length > 0)
	MainActivity.ServiceAddress = args[0];

return Android.Device.Boot(typeof(MainActivity).Assembly, Console.In, Console.Out);
