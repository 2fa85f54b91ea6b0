// Stand-in for the support libraries' v4 fragments (Fragment, FragmentManager, FragmentActivity), ActivityCompat/ContextCompat/PackageInfoCompat and v7 AppCompatActivity.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
	using View = Android.Views.View;

	public class Fragment : Java.Lang.Object
	{
		internal int State;
		internal int ContainerId;

		public virtual Bundle Arguments { get; set; }
		public FragmentActivity Activity { get; internal set; }
		public virtual Context Context => Activity;
		public Resources Resources => Resources.Instance;
		public View View { get; internal set; }

		public virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

		public virtual void OnViewCreated(View view, Bundle savedInstanceState)
		{
		}

		public virtual void OnResume()
		{
		}

		public virtual void OnPause()
		{
		}

		public virtual void OnDestroyView()
		{
		}

		public virtual void OnDestroy()
		{
		}

		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
		{
		}

		/// <summary>A closed screen asks for nothing: its late request shows no prompt.</summary>
		public void RequestPermissions(string[] permissions, int requestCode)
		{
			// A fragment with no activity also gets here and its request goes out, whereas Android
			// throws IllegalStateException for a fragment that is not attached to an activity.
			if (Activity?.Finishing != true)
				DeviceState.RequestPermissions(permissions, (p, g) => OnRequestPermissionsResult(requestCode, p, g));
		}

		public virtual void StartActivity(Intent intent) => Activity.StartActivity(intent);
	}

	public class FragmentActivity : Android.App.Activity
	{
		public virtual FragmentManager SupportFragmentManager => Fragments ??= new Manager(this);
	}

	public abstract class FragmentManager : Java.Lang.Object
	{
		public abstract FragmentTransaction BeginTransaction();
		public abstract void PopBackStack();
	}

	public abstract class FragmentTransaction : Java.Lang.Object
	{
		public abstract FragmentTransaction Add(int containerViewId, Fragment fragment);
		public abstract FragmentTransaction AddToBackStack(string name);
		public abstract int Commit();
		public abstract FragmentTransaction Replace(int containerViewId, Fragment fragment);
		public abstract FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit);
	}

	/// <summary>Runs committed transactions on the UI thread: fragment lifecycle, its view put into the container, and the back stack.</summary>
	internal sealed class Manager : FragmentManager
	{
		readonly FragmentActivity activity;
		readonly List<Fragment> added = new List<Fragment>();
		readonly List<Transaction> pending = new List<Transaction>(), stack = new List<Transaction>();
		int commits;

		internal Manager(FragmentActivity activity) => this.activity = activity;

		internal int BackStackCount => stack.Count;

		public override FragmentTransaction BeginTransaction() => new Transaction(this);

		public override void PopBackStack() => MainThread.Post(() =>
		{
			ExecPending();
			if (stack.Count == 0)
				return;
			var t = stack[^1];
			stack.RemoveAt(stack.Count - 1);
			foreach (var op in Enumerable.Reverse(t.Ops))
				if (added.Contains(op.Fragment))
					Detach(op.Fragment, Referenced(op.Fragment));
			foreach (var f in t.Removed)
				if (!added.Contains(f))
					Attach(f, f.ContainerId);
		});

		internal int Enqueue(Transaction t)
		{
			pending.Add(t);
			MainThread.Post(ExecPending);
			// Every commit returns the next counter value, where Android returns the back stack
			// entry id only after AddToBackStack and a negative number otherwise.
			return commits++;
		}

		internal void ExecPending()
		{
			while (pending.Count > 0 && !activity.Destroyed)
			{
				var t = pending[0];
				pending.RemoveAt(0);
				if (t.BackStack)
					stack.Add(t);
				foreach (var op in t.Ops)
				{
					if (op.Replace)
						foreach (var old in added.Where(f => f.ContainerId == op.Container && f != op.Fragment).ToList())
						{
							t.Removed.Add(old);
							Detach(old, Referenced(old));
						}
					if (!added.Contains(op.Fragment))
						Attach(op.Fragment, op.Container);
				}
			}
		}

		bool Referenced(Fragment f) => stack.Any(t => t.Removed.Contains(f) || t.Ops.Any(o => o.Fragment == f));

		void Attach(Fragment f, int container)
		{
			var parent = activity.FindViewById<ViewGroup>(container) ?? throw new Java.Lang.IllegalStateException("No view found for id " + AppResources.NameOf(container) + " for fragment " + f.GetType().Name);
			f.Activity = activity;
			f.ContainerId = container;
			added.Add(f);
			if (f.State < 1)
			{
				f.State = 1;
				f.OnCreate(null);
			}
			f.View = f.OnCreateView(LayoutInflater.From(activity), parent, null);
			if (f.View != null)
			{
				if (f.View.Parent == null)
					parent.AddView(f.View);
				f.OnViewCreated(f.View, null);
			}
			f.State = 2;
			if (activity.Resumed)
			{
				f.State = 3;
				f.OnResume();
			}
		}

		void Detach(Fragment f, bool keep)
		{
			if (f.State == 3)
			{
				f.State = 2;
				f.OnPause();
			}
			if (f.State == 2)
			{
				f.State = 1;
				f.OnDestroyView();
				(f.View?.Parent as ViewGroup)?.RemoveView(f.View);
				f.View = null;
			}
			added.Remove(f);
			if (!keep)
			{
				f.State = 0;
				f.OnDestroy();
			}
		}

		/// <summary>The activity resumed or paused: its fragments follow.</summary>
		internal void Dispatch(bool resume)
		{
			foreach (var f in added.ToList())
				if (resume && f.State == 2)
				{
					f.State = 3;
					f.OnResume();
				}
				else if (!resume && f.State == 3)
				{
					f.State = 2;
					f.OnPause();
				}
		}

		internal void DestroyAll()
		{
			foreach (var f in added.ToList())
				Detach(f, false);
		}

		internal sealed class Transaction : FragmentTransaction
		{
			readonly Manager manager;
			internal readonly List<(bool Replace, int Container, Fragment Fragment)> Ops = new List<(bool, int, Fragment)>();
			internal readonly List<Fragment> Removed = new List<Fragment>();
			internal bool BackStack;

			internal Transaction(Manager manager) => this.manager = manager;

			public override FragmentTransaction Add(int containerViewId, Fragment fragment)
			{
				Ops.Add((false, containerViewId, fragment));
				return this;
			}

			public override FragmentTransaction Replace(int containerViewId, Fragment fragment)
			{
				Ops.Add((true, containerViewId, fragment));
				return this;
			}

			public override FragmentTransaction AddToBackStack(string name)
			{
				BackStack = true;
				return this;
			}

			/// <summary>
			/// All four animations are ignored here, so fragments appear and go at once.
			/// </summary>
			public override FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;

			/// <summary>
			/// A commit is accepted at any time, with no check for saved state, where Android
			/// throws IllegalStateException after onSaveInstanceState.
			/// </summary>
			public override int Commit() => manager.Enqueue(this);
		}
	}
}

namespace Android.Support.V4.Content
{
	public class ContextCompat : Java.Lang.Object
	{
		public static Permission CheckSelfPermission(Context context, string permission) => DeviceState.Check(permission);
		public static int GetColor(Context context, int id) => AppResources.GetColor(id);
	}
}

namespace Android.Support.V4.App
{
	public class ActivityCompat : Android.Support.V4.Content.ContextCompat
	{
		/// <summary>True once the person denied the permission and has not granted it since.</summary>
		public static bool ShouldShowRequestPermissionRationale(Android.App.Activity activity, string permission)
		{
			// No permanent denial is modeled: Android returns false once the user chose not to be
			// asked again, while this stub keeps returning true.
			lock (DeviceState.Gate)
				return DeviceState.Denied.Contains(permission) && !DeviceState.Granted.Contains(permission);
		}
	}
}

namespace Android.Support.V4.Content.PM
{
	public sealed class PackageInfoCompat : Java.Lang.Object
	{
		/// <summary>
		/// Only VersionCode is returned, whereas Android on API 28 and later also puts the major
		/// version code in the upper 32 bits.
		/// </summary>
		public static long GetLongVersionCode(PackageInfo info) => info.VersionCode;
	}
}

namespace Android.Support.V7.App
{
	public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
	{
	}
}
