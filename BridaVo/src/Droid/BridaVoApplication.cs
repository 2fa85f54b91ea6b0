/*
 * Android application object that sets up process-wide services at start-up and then watches
 * activities. OnCreate saves the application context in a static field, turns on Facebook
 * app-event logging, registers the FontAwesome icon modules, picks the app language from the
 * device locale, stores the app version in AppModel, and registers itself for lifecycle callbacks.
 * Each created activity becomes CurrentActivity and is asked for portrait orientation. The other
 * callbacks only log.
 */
using System;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using BridaVo.services;

namespace BridaVo.Droid
{
	/// <summary>
	/// Marks this class as the app's Application subclass, so Android creates it before any
	/// activity.
	/// </summary>
	[Android.App.ApplicationAttribute]
	public class BridaVoApplication : Application, Application.IActivityLifecycleCallbacks
	{
		/// <summary>
		/// Stays null until OnCreate runs, so GetApplicationContext returns null if it is called
		/// before then.
		/// </summary>
		static Context context;
		protected static Activity CurrentActivity { get; private set; }
		public static bool shouldAskLocationPermissionsIfnotGranted = true;

		/// <summary>
		/// Xamarin.Android needs this constructor to wrap an existing Java instance. It does
		/// nothing else.
		/// </summary>
		public BridaVoApplication (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{

		}
		public override void OnCreate ()
		{
			base.OnCreate ();
			context = ApplicationContext;

			Xamarin.Facebook.AppEvents.AppEventsLogger.ActivateApp (this);
			Xamarin.Facebook.FacebookSdk.IsDebugEnabled = true;
			Xamarin.Facebook.FacebookSdk.AddLoggingBehavior (Xamarin.Facebook.LoggingBehavior.AppEvents);


			Plugin.Iconize.Iconize
					.With (new Plugin.Iconize.Fonts.FontAwesomeRegularModule ())
					.With (new Plugin.Iconize.Fonts.FontAwesomeBrandsModule ())
					.With (new Plugin.Iconize.Fonts.FontAwesomeSolidModule ());


			DefinedAppLanguage();
			SetVersionHandler();
			// Registered last, so callbacks start only after language and version data are set.
			RegisterActivityLifecycleCallbacks (this);
		}

		private void DefinedAppLanguage ()
		{
			// The new instance is discarded; only its constructor runs.
			new services.Localization ();
			// A German device locale displays its language as "Deutsch", which gives DE. Any other
			// display name, such as "English", gives EN.
			AppModel.Instance.CurrentLanguage = Java.Util.Locale.Default.GetDisplayLanguage(Java.Util.Locale.Default).IndexOf("Deutsch") > -1 ? Language.DE : Language.EN;
			// The "g" format yields the enum name, so DE becomes "de".
			I18NPortable.I18N.Current.Locale = AppModel.Instance.CurrentLanguage.ToString ("g").ToLower ();
		}

		private void SetVersionHandler ()
		{
			// This local shadows the static field of the same name.
			var context = this.ApplicationContext;
			var pm = context.PackageManager;
			var pi = pm.GetPackageInfo (context.PackageName, 0);
			// Retrieves the buildNumber property for iOS or versionCode for Android
			var num = Android.Support.V4.Content.PM.PackageInfoCompat.GetLongVersionCode (pi);

			// Sets the version info object to known information about the client (our app) - more info is available, this is all I need in this example though
			AppModel.Instance.ClientInfo = new services.ClientInfo
			{
				BundleVersion = num.ToString(),
				ClientType = "Android"
			};
		}

		public static Context GetApplicationContext ()
		{
			return context;
		}



		public void OnActivityCreated (Activity activity, Bundle savedInstanceState)
		{
			// Each new activity replaces the previous value.
			CurrentActivity = activity;
			Android.Util.Log.Verbose ("BRIDAVO", "MyApplication: OnActivityCreated");

			// If the orientation request throws IllegalStateException, the message is written to
			// the console and activity creation goes on.
			try
			{
				activity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
			}
			catch (Java.Lang.IllegalStateException e)
			{
				System.Console.WriteLine (e.LocalizedMessage);
			}
		}

		public void OnActivityDestroyed (Activity activity)
		{
			Android.Util.Log.Verbose ("BRIDAVO", "MyApplication: OnActivityDestroyed");
		}

		public void OnActivityPaused (Activity activity)
		{
			Android.Util.Log.Verbose ("BRIDAVO", "MyApplication: OnActivityPaused");
		}

		public void OnActivityResumed (Activity activity)
		{
			Android.Util.Log.Verbose ("BRIDAVO", "MyApplication: OnActivityResumed");
		}

		public void OnActivitySaveInstanceState (Activity activity, Bundle outState)
		{
			Android.Util.Log.Verbose ("BRIDAVO", "MyApplication: OnActivitySaveInstanceState");
		}

		public void OnActivityStarted (Activity activity)
		{
			Android.Util.Log.Verbose ("BRIDAVO", "MyApplication: OnActivityStarted");
		}

		public void OnActivityStopped (Activity activity)
		{
			Android.Util.Log.Verbose ("BRIDAVO", "MyApplication: OnActivityStopped");
		}
	}
}
