// Stand-in for Mono.Android's Android.Content (Context, Intent, shared preferences), Content.PM and Content.Res.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Host;
using Android.Runtime;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string LocationService = "location";

		protected Context()
		{
		}

		protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual Context ApplicationContext => Android.App.Application.Current;
		public virtual PackageManager PackageManager => DevicePackageManager.Instance;
		public virtual string PackageName => AppResources.Manifest.Package;
		public virtual AssetManager Assets => AssetManager.Instance;

		/// <summary>
		/// Names other than these two give null in this stub, while Android returns its other
		/// system services for their names.
		/// </summary>
		public virtual Java.Lang.Object GetSystemService(string name) => name switch
		{
			LocationService => Android.Locations.LocationManager.Instance,
			"layout_inflater" => Android.Views.LayoutInflater.From(this),
			_ => null
		};

		public void StartActivity(Type type) => StartActivity(new Intent(this, type));

		/// <summary>An intent naming an activity class starts it (posted, as the system does); any other is handed to another app and recorded.</summary>
		public virtual void StartActivity(Intent intent)
		{
			// An intent without a component is only recorded, so this stub never throws
			// ActivityNotFoundException, which Android throws when no app can handle the intent.
			if (intent.Component != null)
				MainThread.Post(() => Android.App.Activity.Launch(intent));
			else
				DeviceState.Open(intent.ToString());
		}
	}

	public class ContextWrapper : Context
	{
		protected ContextWrapper()
		{
		}

		protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		internal readonly string Action, Package;
		internal readonly Android.Net.Uri Data;
		internal readonly Type Component;
		readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public Intent(string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		/// <summary>
		/// packageContext is ignored here; only the class is kept.
		/// </summary>
		public Intent(Context packageContext, Type type) => Component = type;

		internal Intent(string package)
		{
			Action = "android.intent.action.MAIN";
			Package = package;
		}

		public virtual int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;

		public virtual Intent PutExtra(string name, int value)
		{
			extras[name] = value;
			return this;
		}

		public override string ToString() => Component?.Name ?? (Package != null ? "launch " + Package : Action.Split('.').Last() + " " + Data);
	}

	public class DialogClickEventArgs : EventArgs
	{
		internal DialogClickEventArgs(int which) => Which = which;

		public int Which { get; }
	}

	public class ActivityNotFoundException : Java.Lang.RuntimeException
	{
	}

	public interface ISharedPreferences : IJavaObject
	{
		ISharedPreferencesEditor Edit();
		bool GetBoolean(string key, bool defValue);
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		void Apply();
		ISharedPreferencesEditor PutBoolean(string key, bool value);
	}

	/// <summary>One preferences file, kept in memory for the process.</summary>
	internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> files = new Dictionary<string, SharedPreferences>();
		readonly Dictionary<string, object> map = new Dictionary<string, object>();

		internal static SharedPreferences Get(string name)
		{
			lock (files)
				return files.TryGetValue(name, out var p) ? p : files[name] = new SharedPreferences();
		}

		/// <summary>Every file's values, for the phone to keep.</summary>
		internal static Dictionary<string, Dictionary<string, bool>> All()
		{
			lock (files)
				return files.ToDictionary(f => f.Key, f => { lock (f.Value.map) return f.Value.map.Where(v => v.Value is bool).ToDictionary(v => v.Key, v => (bool)v.Value); });
		}

		internal void Put(Dictionary<string, bool> values)
		{
			lock (map)
				foreach (var v in values)
					map[v.Key] = v.Value;
		}

		public ISharedPreferencesEditor Edit() => new Editor(this);

		public bool GetBoolean(string key, bool defValue)
		{
			lock (map)
				return map.TryGetValue(key, out var v) && v is bool b ? b : defValue;
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly Dictionary<string, object> changes = new Dictionary<string, object>();

			public Editor(SharedPreferences prefs) => this.prefs = prefs;

			public void Apply()
			{
				lock (prefs.map)
					foreach (var c in changes)
						prefs.map[c.Key] = c.Value;
				DeviceState.Save();
			}

			public ISharedPreferencesEditor PutBoolean(string key, bool value)
			{
				changes[key] = value;
				return this;
			}
		}
	}
}

namespace Android.Content.PM
{
	public enum Permission
	{
		Denied = -1,
		Granted = 0
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Portrait = 1
	}

	public enum PackageInfoFlags
	{
	}

	public class PackageInfo : Java.Lang.Object
	{
		internal string PackageName, VersionName;
		internal long VersionCode;
	}

	public abstract class PackageManager : Java.Lang.Object
	{
		public abstract Intent GetLaunchIntentForPackage(string packageName);
		public abstract PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags);
	}

	/// <summary>This app from its manifest; other apps from the Device's installed packages.</summary>
	internal sealed class DevicePackageManager : PackageManager
	{
		internal static readonly DevicePackageManager Instance = new DevicePackageManager();

		static bool Installed(string name)
		{
			lock (DeviceState.Gate)
				return DeviceState.Packages.Contains(name);
		}

		public override Intent GetLaunchIntentForPackage(string packageName) => Installed(packageName) ? new Intent(packageName) : null;

		public override PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			var m = AppResources.Manifest;
			if (packageName == m.Package)
				return new PackageInfo { PackageName = m.Package, VersionCode = m.VersionCode, VersionName = m.VersionName };
			if (Installed(packageName))
				return new PackageInfo { PackageName = packageName, VersionCode = 1, VersionName = "1.0" };
			// An unknown package throws Java.Lang.Exception here, unlike Android, which throws
			// PackageManager.NameNotFoundException.
			throw new Java.Lang.Exception(packageName);
		}
	}
}

namespace Android.Content.Res
{
	/// <summary>The app's Assets folder beside its assembly.</summary>
	public sealed class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager();

		public System.IO.Stream Open(string fileName) => System.IO.File.OpenRead(System.IO.Path.Combine(AppResources.Folder, "Assets", fileName));
	}

	public class Resources : Java.Lang.Object
	{
		internal static readonly Resources Instance = new Resources();
		readonly Android.Util.DisplayMetrics metrics = new Android.Util.DisplayMetrics();

		public static Resources System => Instance;
		public virtual Android.Util.DisplayMetrics DisplayMetrics => metrics;

		public virtual string[] GetStringArray(int id) => AppResources.GetStringArray(id);

		public class NotFoundException : Android.Util.AndroidRuntimeException
		{
			public NotFoundException(string message) : base(message)
			{
			}
		}
	}
}

namespace Android.Views
{
	public class ContextThemeWrapper : Android.Content.ContextWrapper
	{
		internal int Theme;

		public virtual void SetTheme(int resid) => Theme = resid;
	}
}
