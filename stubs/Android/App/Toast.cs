// Stand-in for Mono.Android's Android.Widget.Toast and the AndHUD progress HUD: both are recorded for the Device screen.
using System;
using Android.Content;
using Android.Host;

namespace Android.Widget
{
	public enum ToastLength
	{
		Short = 0,
		Long = 1
	}

	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast(string text) => this.text = text;

		/// <summary>
		/// Context and duration are ignored, and Show only records the text, where Android displays
		/// it on screen.
		/// </summary>
		public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

		public virtual void Show()
		{
			lock (DeviceState.Gate)
			{
				DeviceState.Toast = text;
				DeviceState.Toasts++;
			}
		}
	}
}

namespace AndroidHUD
{
	public enum MaskType
	{
		None = 1,
		Clear = 2,
		Black = 3
	}

	public class AndHUD
	{
		public static AndHUD Shared { get; } = new AndHUD();

		public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, Action clickCallback = null, bool centered = true, Action cancelCallback = null)
		{
			lock (DeviceState.Gate)
				DeviceState.Hud = status ?? "progress";
		}

		public void Dismiss(Context context = null)
		{
			lock (DeviceState.Gate)
				DeviceState.Hud = null;
		}
	}
}
