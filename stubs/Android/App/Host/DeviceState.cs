// Stand-in for the device around the app: toasts, dialogs, HUD, other apps opened, permissions, GPS fix and installed packages;
// the app's preferences and the granted permissions are kept between starts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Content.PM;

namespace Android.Host
{
	internal static class DeviceState
	{
		internal static readonly object Gate = new object();
		internal static string Toast;
		internal static int Toasts;
		internal static readonly List<Android.App.Dialog> Dialogs = new List<Android.App.Dialog>();
		internal static string Hud;
		internal static readonly List<string> Opened = new List<string>();
		internal static readonly List<string> Errors = new List<string>();
		internal static readonly HashSet<string> Granted = new HashSet<string>();
		internal static readonly HashSet<string> Asked = new HashSet<string>();
		internal static readonly HashSet<string> Denied = new HashSet<string>();
		internal static readonly HashSet<string> Packages = new HashSet<string>();
		internal static (string[] Permissions, Action<string[], Permission[]> Deliver)? Request;
		internal static Android.Locations.Location Location;

		/// <summary>What the phone keeps between starts of the app: its preferences and the granted permissions, in a file beside the app's settings.</summary>
		sealed class Kept
		{
			/// <summary>
			/// Only boolean preferences are kept between starts, whereas Android persists strings,
			/// numbers and string sets as well.
			/// </summary>
			public Dictionary<string, Dictionary<string, bool>> Preferences { get; set; } = new Dictionary<string, Dictionary<string, bool>>();
			public List<string> Granted { get; set; } = new List<string>();
		}

		static string KeptPath
		{
			get
			{
				string settings = Environment.GetEnvironmentVariable("BRIDAVO_SETTINGS");
				if (string.IsNullOrEmpty(settings))
					settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BridaVo", "settings.json");
				return Path.ChangeExtension(settings, ".device.json");
			}
		}

		/// <summary>At the start of the app's process.</summary>
		internal static void Load()
		{
			if (!File.Exists(KeptPath))
				return;
			var kept = JsonSerializer.Deserialize<Kept>(File.ReadAllText(KeptPath));
			lock (Gate)
				Granted.UnionWith(kept.Granted);
			foreach (var file in kept.Preferences)
				Android.Content.SharedPreferences.Get(file.Key).Put(file.Value);
		}

		internal static void Save()
		{
			var kept = new Kept { Preferences = Android.Content.SharedPreferences.All() };
			lock (Gate)
			{
				kept.Granted.AddRange(Granted);
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(KeptPath)));
				File.WriteAllText(KeptPath, JsonSerializer.Serialize(kept));
			}
		}

		/// <summary>
		/// The exception is only recorded and printed and the UI thread goes on, where Android
		/// would end the app's process on an uncaught exception.
		/// </summary>
		internal static void Crash(Exception e)
		{
			lock (Gate)
				Errors.Add(e.GetType().Name + ": " + e.Message);
			Console.Error.WriteLine(e);
		}

		internal static void Open(string what)
		{
			lock (Gate)
				Opened.Add(what);
		}

		internal static Permission Check(string permission)
		{
			lock (Gate)
				return Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
		}

		/// <summary>The system permission prompt: answered by the Device's grant.</summary>
		internal static void RequestPermissions(string[] permissions, Action<string[], Permission[]> deliver)
		{
			lock (Gate)
			{
				if (permissions.All(Granted.Contains))
				{
					Host.MainThread.Post(() => deliver(permissions, permissions.Select(_ => Permission.Granted).ToArray()));
					return;
				}
				Asked.UnionWith(permissions);
				Request = (permissions, deliver);
			}
		}

		internal static void Grant()
		{
			(string[] Permissions, Action<string[], Permission[]> Deliver)? request;
			lock (Gate)
			{
				request = Request;
				Request = null;
				if (request != null)
					Granted.UnionWith(request.Value.Permissions);
			}
			Save();
			if (request != null)
				request.Value.Deliver(request.Value.Permissions, request.Value.Permissions.Select(_ => Permission.Granted).ToArray());
		}
	}
}
