// Stand-in for the phone: starts the app as Android does, runs commands on the UI thread and renders the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
	public static class Device
	{
		/// <summary>How far (ms) the virtual clock may run ahead to fire delayed posts while a command settles.</summary>
		public static long Bound { get; set; } = 5000;
		static int openedSeen, errorsSeen, toastsSeen;

		public static Activity CurrentActivity => Activity.Top;
		public static string ActivityName => Activity.Top?.GetType().Name;
		public static string DialogTitle => TopDialog?.Title;
		public static string DialogMessage => TopDialog?.Message;
		public static string LastToast => DeviceState.Toast;
		public static string Hud => DeviceState.Hud;
		public static IReadOnlyList<string> OpenedIntents { get { lock (DeviceState.Gate) return DeviceState.Opened.ToList(); } }
		public static IReadOnlyList<string> Errors { get { lock (DeviceState.Gate) return DeviceState.Errors.ToList(); } }
		/// <summary>
		/// Virtual milliseconds that move only while a command settles and a delayed post comes
		/// due, never with wall time, unlike a phone's uptime clock.
		/// </summary>
		public static long Clock => MainThread.Now;
		public static string FacebookToken { get => FacebookHost.Token; set => FacebookHost.Token = value; }
		/// <summary>Called with the screen of the current activity when another one is launched over it.</summary>
		public static Action<string> Covered { get; set; }

		static Dialog TopDialog => Dialogs().LastOrDefault();

		/// <summary>Open dialogs of the current activity, bottom first.</summary>
		static List<Dialog> Dialogs()
		{
			lock (DeviceState.Gate)
				return DeviceState.Dialogs.Where(d => d.Owner == null || d.Owner == Activity.Top).ToList();
		}

		public static void SetLocation(double latitude, double longitude, bool mock = false)
		{
			lock (DeviceState.Gate)
				DeviceState.Location = new Android.Locations.Location("gps") { Latitude = latitude, Longitude = longitude, Mock = mock };
		}

		public static void GrantPermission(string permission)
		{
			lock (DeviceState.Gate)
				DeviceState.Granted.Add(permission);
			DeviceState.Save();
		}

		public static void InstallPackage(string package)
		{
			lock (DeviceState.Gate)
				DeviceState.Packages.Add(package);
		}

		/// <summary>Creates the [Application] (first time only) and launches the MainLauncher activity, closing any running ones.</summary>
		public static void Start(Assembly app)
		{
			AppResources.App = app;
			foreach (var name in app.GetReferencedAssemblies())
				Assembly.Load(name);
			// Java's System.exit would end the process; here it only posts a close of every
			// activity to the UI thread, and the Application, preferences and permissions stay.
			Java.Lang.JavaSystem.ExitHook = code => MainThread.Post(CloseAll);
			MainThread.Run(() =>
			{
				CloseAll();
				// A later Start reuses the Application and the state loaded by the first one,
				// where a real relaunch after the process ended would create and load them anew.
				if (Application.Current == null)
				{
					DeviceState.Load();
					var type = app.GetTypes().FirstOrDefault(t => t.IsDefined(typeof(ApplicationAttribute), false));
					var application = (Application)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
					application.OnCreate();
				}
				var main = app.GetTypes().First(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
				Activity.Launch(new Intent(Application.Current, main));
			}, Bound);
		}

		static void CloseAll()
		{
			foreach (var a in Activity.Stack)
				a.Finishing = true;
			while (Activity.Top != null)
				Activity.Remove(Activity.Top);
			lock (DeviceState.Gate)
				DeviceState.Request = null;   // the prompt goes with the screens
		}

		/// <summary>Runs one command line, waits until the app is idle and returns the screen.</summary>
		public static string Execute(string commandLine)
		{
			var words = (commandLine ?? "").Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			string verb = words.Length > 0 ? words[0].ToLowerInvariant() : "screen", rest = words.Length > 1 ? words[1].Trim() : "";
			string error = null;
			try
			{
				Command(verb, rest);
			}
			catch (Exception e)
			{
				error = (e as TargetInvocationException)?.InnerException?.Message ?? e.Message;
			}
			return Screen() + (error != null ? "! " + error + "\n" : "");
		}

		static void Command(string verb, string rest)
		{
			var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string Arg(int i) => i < args.Length ? args[i] : throw new ArgumentException("usage: " + verb + " needs more arguments");
			int Number(int i) => int.Parse(Arg(i), CultureInfo.InvariantCulture);
			Action action = verb switch
			{
				"screen" => () => { },
				"tap" => () => (args.Length > 1 ? Printed(Arg(0)).ElementAtOrDefault(Number(1)) ?? throw new ArgumentException(rest + " is not on screen") : Find(Arg(0))).Tap(),
				"type" => () => (Arg(0) == "dialog" ? Field(TopDialog?.ContentView) ?? throw new ArgumentException("no field in a dialog") : As<EditText>(Arg(0))).Type(rest.Length > Arg(0).Length ? rest.Substring(Arg(0).Length + 1) : ""),
				"done" => () => As<TextView>(Arg(0)).PressImeAction(Android.Views.InputMethods.ImeAction.Done),
				"item" => () => As<AdapterView>(Arg(0)).ClickItem(Number(1)),
				"page" => () => As<Android.Support.V4.View.ViewPager>(Arg(0)).SelectPage(Number(1)),
				"swipe" => () => Swipe(Find(Arg(0)), Arg(1)),
				"marker" => () => Android.Gms.Maps.MapsHost.TapInfoWindow(Number(0)),
				"dialog" => () => { if (!(TopDialog ?? throw new InvalidOperationException("no dialog open")).Press(rest)) throw new ArgumentException("no button or item \"" + rest + "\""); },
				"back" => Back,
				"grant" => Grant,
				"gps" => () => SetLocation(double.Parse(Arg(0), CultureInfo.InvariantCulture), double.Parse(Arg(1), CultureInfo.InvariantCulture), args.Length > 2 && args[2] == "mock"),
				"facebook" => () => FacebookHost.Token = rest.Length > 0 ? rest : null,
				"install" => () => InstallPackage(Arg(0)),
				"wait" => null,
				"quit" => () => CloseAll(),
				_ => throw new ArgumentException("unknown command: " + verb)
			};
			if (verb == "wait")
				MainThread.Run(() => { }, Number(0), true);
			else
				MainThread.Run(action, Bound);
		}

		static void Back()
		{
			var dialog = TopDialog;
			(string[] Permissions, Action<string[], Permission[]> Deliver)? request;
			lock (DeviceState.Gate)
			{
				request = DeviceState.Request;
				DeviceState.Request = null;
				if (request != null)
					DeviceState.Denied.UnionWith(request.Value.Permissions);
			}
			if (request is { } r)
				r.Deliver(r.Permissions, r.Permissions.Select(_ => Permission.Denied).ToArray());
			else if (dialog != null)
			{
				if (dialog.Cancelable)
					dialog.Dismiss();
			}
			else
				Activity.Top?.OnBackPressed();
		}

		/// <summary>
		/// With no prompt open, grant gives every permission the app has asked for so far, denied
		/// ones included, and saves them; no callback reaches the app in that case.
		/// </summary>
		static void Grant()
		{
			lock (DeviceState.Gate)
				if (DeviceState.Request == null)
					DeviceState.Granted.UnionWith(DeviceState.Asked);
			DeviceState.Grant();
		}

		/// <summary>The binding view's own Swipe(SwipeDirection, AnimatorSet), found by reflection.</summary>
		static void Swipe(View view, string direction)
		{
			var method = view.GetType().GetMethods().FirstOrDefault(m => m.Name == "Swipe" && m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType.GetProperty("Left", BindingFlags.Public | BindingFlags.Static) != null)
				?? throw new ArgumentException(view.GetType().Name + " cannot be swiped");
			var dirType = method.GetParameters()[0].ParameterType;
			var dir = dirType.GetProperty(direction.Substring(0, 1).ToUpperInvariant() + direction.Substring(1).ToLowerInvariant(), BindingFlags.Public | BindingFlags.Static)?.GetValue(null)
				?? throw new ArgumentException("no swipe direction " + direction);
			method.Invoke(view, new[] { dir, null });
		}

		/// <summary>The first field of a dialog's view, which has no id when the app builds it in code.</summary>
		static EditText Field(View v) => v as EditText ?? (v as ViewGroup)?.Children.Select(Field).FirstOrDefault(f => f != null);

		static T As<T>(string idName) where T : View => Find(idName) as T ?? throw new ArgumentException(idName + " is not a " + typeof(T).Name);

		/// <summary>The first visible view with this id name: in the open dialogs (top first), then in the current activity.</summary>
		static int IdOf(string idName)
		{
			int id = AppResources.IdOf("id", idName);
			return id != 0 ? id : throw new ArgumentException("no id " + idName);
		}

		static View Find(string idName)
		{
			int id = IdOf(idName);
			var roots = Dialogs().Select(d => d.ContentView).Where(v => v != null).Reverse().ToList();
			roots.Add(Activity.Top?.ContentRoot);
			return roots.Select(r => Visible(r, id)).FirstOrDefault(v => v != null) ?? throw new ArgumentException(idName + " is not on screen");
		}

		/// <summary>The visible views with this id name in the order the screen prints them: the current activity's, then the dialogs', bottom first.</summary>
		static IEnumerable<View> Printed(string idName)
		{
			int id = IdOf(idName);
			IEnumerable<View> All(View v) => v == null || v.Visibility != ViewStates.Visible ? Enumerable.Empty<View>()
				: (v.Id == id ? new[] { v } : Enumerable.Empty<View>()).Concat((v as ViewGroup)?.Children.SelectMany(All) ?? Enumerable.Empty<View>());
			return Dialogs().Select(d => d.ContentView).Prepend(Activity.Top?.ContentRoot).SelectMany(All).ToList();
		}

		static View Visible(View v, int id)
		{
			if (v == null || v.Visibility != ViewStates.Visible)
				return null;
			if (v.Id == id)
				return v;
			return (v as ViewGroup)?.Children.Reverse().Select(c => Visible(c, id)).FirstOrDefault(c => c != null);
		}

		/// <summary>The current activity's visible views, then dialog, permission prompt, HUD, and what happened since the last command.</summary>
		public static string Screen()
		{
			var sb = new StringBuilder();
			var top = Activity.Top;
			sb.Append(top == null ? "(no activity)" : top.GetType().Name).Append('\n');
			Tree(sb, top?.ContentRoot, 1);
			foreach (var d in Dialogs())
			{
				sb.Append("dialog: ").Append(d.Title).Append('\n');
				if (d.Message != null)
					sb.Append("  ").Append(d.Message).Append('\n');
				Tree(sb, d.ContentView, 1);
				for (int i = 0; i < (d.Items?.Length ?? 0); i++)
					sb.Append("  item ").Append(i).Append(": ").Append(d.Items[i]).Append('\n');
				if (d.Buttons.Count > 0)
					sb.Append("  ").Append(string.Join(" ", d.Buttons.OrderBy(b => b.Which).Select(b => "[" + b.Text + "]"))).Append('\n');
			}
			lock (DeviceState.Gate)
			{
				if (DeviceState.Request is { } r)
					sb.Append("permission request: ").Append(string.Join(", ", r.Permissions.Select(p => p.Substring(p.LastIndexOf('.') + 1)))).Append(" (grant|back)\n");
				if (DeviceState.Hud != null)
					sb.Append("hud: ").Append(DeviceState.Hud).Append('\n');
				if (DeviceState.Toasts != toastsSeen)
					sb.Append("toast: ").Append(DeviceState.Toast).Append('\n');
				toastsSeen = DeviceState.Toasts;
				foreach (var o in DeviceState.Opened.Skip(openedSeen))
					sb.Append("opened: ").Append(o).Append('\n');
				openedSeen = DeviceState.Opened.Count;
				foreach (var e in DeviceState.Errors.Skip(errorsSeen))
					sb.Append("crash: ").Append(e).Append('\n');
				errorsSeen = DeviceState.Errors.Count;
			}
			return sb.ToString();
		}

		static void Tree(StringBuilder sb, View v, int depth)
		{
			if (v == null || v.Visibility != ViewStates.Visible)
				return;
			var indent = new string(' ', depth * 2);
			sb.Append(indent);
			if (v.Id > 0)
				sb.Append('[').Append(AppResources.NameOf(v.Id)).Append("] ");
			sb.Append(v.Describe().Replace("\n", "\n" + indent)).Append('\n');
			if (v is ViewGroup g)
				foreach (var c in g.Children.ToList())
					Tree(sb, c, depth + 1);
		}
	}
}
