// Stand-in for the Android.Views, Android.Views.InputMethods and Android.Widget types that the app calls.
// The device inflates them from the app's layouts and raises their events from the console.
using System;
using Android.OS;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum KeyEventActions { Down = 0, Up = 1 }
	public enum Keycode { Enter = 66 }

	public class KeyEvent
	{
		public KeyEventActions Action { get; }
		internal KeyEvent(KeyEventActions action) { Action = action; }
	}

	public class View : Java.Lang.Object
	{
		internal int Id;
		internal string IdName;
		internal App.Fragment Fragment;

		public bool Enabled { get; set; } = true;
		public ViewStates Visibility { get; set; }
		public IBinder WindowToken { get; } = new Binder();

		public event EventHandler Click;
		public event EventHandler<KeyEventArgs> KeyPress;
		public event EventHandler<TouchEventArgs> Touch;

		internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
		internal void RaiseTouch() => Touch?.Invoke(this, new TouchEventArgs());
		internal void RaiseKey(KeyEventActions action, Keycode code) => KeyPress?.Invoke(this, new KeyEventArgs(new KeyEvent(action), code));

		public class KeyEventArgs : EventArgs
		{
			public bool Handled { get; set; }
			public KeyEvent Event { get; }
			public Keycode KeyCode { get; }
			internal KeyEventArgs(KeyEvent e, Keycode code) { Event = e; KeyCode = code; }
		}

		public class TouchEventArgs : EventArgs
		{
			public bool Handled { get; set; }
		}
	}
}

namespace Android.Views.InputMethods
{
	public class InputMethodManager : Java.Lang.Object
	{
		// The console device has no soft keyboard, so there is never one to hide.
		public bool HideSoftInputFromWindow(IBinder windowToken, int flags) => false;
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class TextView : View
	{
		internal Graphics.Color? TextColor;
		public string Text { get; set; }
		public void SetTextColor(Graphics.Color color) => TextColor = color;
	}

	public class Button : TextView { }
	public class EditText : TextView { }
	public class MultiAutoCompleteTextView : EditText { }
}
