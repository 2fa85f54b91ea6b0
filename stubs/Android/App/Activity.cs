// Stand-in for Mono.Android's Android.App.Activity and the activity stack the system keeps for it.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	public enum Result
	{
		Canceled = 0,
		Ok = -1,
		FirstUser = 1
	}

	public class Activity : ContextThemeWrapper
	{
		internal static readonly List<Activity> Stack = new List<Activity>();
		internal static Activity Top => Stack.Count > 0 ? Stack[^1] : null;

		internal View ContentRoot;
		internal Android.Support.V4.App.Manager Fragments;
		internal bool Created, Started, Resumed, Finishing, Destroyed;

		public virtual Intent Intent { get; set; }
		/// <summary>
		/// Only stored in this stub; on Android, setting it can rotate the screen and recreate the
		/// activity.
		/// </summary>
		public virtual ScreenOrientation RequestedOrientation { get; set; }
		public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);

		/// <summary>
		/// Returns false once a content view is set and applies no feature. Android instead throws
		/// AndroidRuntimeException when a feature is requested after content was added.
		/// </summary>
		public bool RequestWindowFeature(WindowFeatures featureId) => ContentRoot == null;

		public virtual void SetContentView(int layoutResID) => ContentRoot = LayoutInflater.From(this).Inflate(layoutResID, null);
		public virtual void SetContentView(View view) => ContentRoot = view;

		public virtual View FindViewById(int id) => ContentRoot?.FindViewById<View>(id);
		public T FindViewById<T>(int id) where T : View => ContentRoot?.FindViewById<T>(id);

		public void RunOnUiThread(Action action)
		{
			if (MainThread.IsCurrent)
				action();
			else
				MainThread.Post(action);
		}

		public virtual void Finish()
		{
			if (Finishing)
				return;
			Finishing = true;
			MainThread.Post(() => Remove(this));
		}

		public virtual void OnBackPressed()
		{
			if (Fragments != null && Fragments.BackStackCount > 0)
				Fragments.PopBackStack();
			else
				Finish();
		}

		internal void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
		}

		protected virtual void OnCreate(Bundle savedInstanceState) => Application.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
		protected virtual void OnStart() => Application.Dispatch(c => c.OnActivityStarted(this));
		protected virtual void OnResume() => Application.Dispatch(c => c.OnActivityResumed(this));
		protected virtual void OnPause() => Application.Dispatch(c => c.OnActivityPaused(this));
		protected virtual void OnStop() => Application.Dispatch(c => c.OnActivityStopped(this));
		protected virtual void OnDestroy() => Application.Dispatch(c => c.OnActivityDestroyed(this));

		// The system side: launching, covering, uncovering and destroying activities, on the UI thread.
		internal static void Launch(Intent intent)
		{
			var prev = Top;
			if (prev != null)
				Device.Covered?.Invoke(Device.Screen());
			var activity = (Activity)Activator.CreateInstance(intent.Component);
			activity.Intent = intent;
			prev?.Pause();
			Stack.Add(activity);
			activity.Created = true;
			// savedInstanceState is always null here because this stub never recreates an
			// activity; Android passes the saved Bundle to a recreated one.
			activity.OnCreate(null);
			if (!activity.Finishing)
			{
				activity.Started = true;
				activity.OnStart();
				activity.Fragments?.ExecPending();
				activity.Resumed = true;
				activity.OnResume();
				activity.Fragments?.Dispatch(true);
			}
			if (prev != null && !activity.Finishing)
			{
				prev.Stop();
				if (prev.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
					Remove(prev);
			}
		}

		void Pause()
		{
			if (!Resumed)
				return;
			Resumed = false;
			Fragments?.Dispatch(false);
			OnPause();
		}

		void Stop()
		{
			if (!Started)
				return;
			Started = false;
			OnStop();
		}

		internal static void Remove(Activity activity)
		{
			int i = Stack.IndexOf(activity);
			if (i < 0)
				return;
			activity.Finishing = true;
			activity.Pause();
			Stack.RemoveAt(i);
			var top = Top;
			if (i == Stack.Count && top != null && !top.Resumed && !top.Finishing)
			{
				if (!top.Started)
				{
					top.Started = true;
					top.OnStart();
				}
				top.Resumed = true;
				top.OnResume();
				top.Fragments?.Dispatch(true);
			}
			activity.Stop();
			activity.Destroyed = true;
			activity.Fragments?.DestroyAll();
			activity.OnDestroy();
			lock (DeviceState.Gate)
				DeviceState.Dialogs.RemoveAll(d => d.Owner == activity);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
	}

	public class Application : ContextWrapper
	{
		internal static Application Current;
		readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

		protected Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			Current = this;
		}

		public static Context Context => Current;

		public virtual void OnCreate()
		{
		}

		public virtual void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Add(callback);

		internal static void Dispatch(Action<IActivityLifecycleCallbacks> call)
		{
			if (Current != null)
				foreach (var c in Current.callbacks.ToArray())
					call(c);
		}

		public interface IActivityLifecycleCallbacks : Android.Runtime.IJavaObject
		{
			void OnActivityCreated(Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed(Activity activity);
			void OnActivityPaused(Activity activity);
			void OnActivityResumed(Activity activity);
			void OnActivitySaveInstanceState(Activity activity, Bundle outState);
			void OnActivityStarted(Activity activity);
			void OnActivityStopped(Activity activity);
		}
	}
}
