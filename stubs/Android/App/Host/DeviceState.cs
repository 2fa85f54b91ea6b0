// Stand-in for the device around the app: toasts, dialogs, HUD, other apps opened, permissions, GPS fix and installed packages.
using System;
using System.Collections.Generic;
using System.Linq;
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
			if (request != null)
				request.Value.Deliver(request.Value.Permissions, request.Value.Permissions.Select(_ => Permission.Granted).ToArray());
		}
	}
}
