// Stand-in for Mono.Android's Android.OS (Bundle, Handler), Android.Net.Uri, Android.Preferences, Android.Locations and Android.Manifest.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;

namespace Android.OS
{
	public class BaseBundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();

		public void PutString(string key, string value) => Map[key] = value;
	}

	public sealed class Bundle : BaseBundle
	{
	}

	/// <summary>Posts to the main thread; delays run in the Device's virtual time.</summary>
	public class Handler : Java.Lang.Object
	{
		public bool PostDelayed(Action action, long delayMillis)
		{
			MainThread.PostDelayed(action, delayMillis);
			return true;
		}
	}
}

namespace Android.Net
{
	public abstract class Uri : Java.Lang.Object
	{
		public static Uri Parse(string uriString) => new StringUri(uriString);

		sealed class StringUri : Uri
		{
			readonly string text;

			public StringUri(string text) => this.text = text;

			public override string ToString() => text;
		}
	}
}

namespace Android.Preferences
{
	public class PreferenceManager : Java.Lang.Object
	{
		public static ISharedPreferences GetDefaultSharedPreferences(Context context) => SharedPreferences.Get(context.PackageName + "_preferences");
	}
}

namespace Android.Locations
{
	public enum Availability
	{
		OutOfService = 0,
		TemporarilyUnavailable = 1,
		Available = 2
	}

	public class Location : Java.Lang.Object
	{
		internal bool Mock;

		/// <summary>
		/// The provider is dropped, unlike Android's Location, which keeps it for getProvider.
		/// </summary>
		public Location(string provider)
		{
		}

		public virtual double Latitude { get; set; }
		public virtual double Longitude { get; set; }
		public virtual bool IsFromMockProvider => Mock;

		/// <summary>Great-circle (haversine) distance in metres on the mean Earth radius.</summary>
		public virtual float DistanceTo(Location dest)
		{
			// Android measures on the WGS84 ellipsoid, so its distances differ slightly from this
			// sphere's.
			double r = Math.PI / 180, dLat = (dest.Latitude - Latitude) * r, dLon = (dest.Longitude - Longitude) * r;
			double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(Latitude * r) * Math.Cos(dest.Latitude * r) * Math.Pow(Math.Sin(dLon / 2), 2);
			return (float)(2 * 6371008.8 * Math.Asin(Math.Min(1, Math.Sqrt(a))));
		}
	}

	/// <summary>Gives the GPS fix set on the Device (none until one is set).</summary>
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		internal static readonly LocationManager Instance = new LocationManager();

		public virtual Location GetLastKnownLocation(string provider)
		{
			// No permission check is made, where Android throws SecurityException without a
			// location permission; providers other than gps always give null here.
			lock (DeviceState.Gate)
				return provider == GpsProvider && DeviceState.Location is { } l ? new Location(provider) { Latitude = l.Latitude, Longitude = l.Longitude, Mock = l.Mock } : null;
		}
	}
}

namespace Android
{
	public sealed class Manifest : Java.Lang.Object
	{
		public static class Permission
		{
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
		}
	}
}
