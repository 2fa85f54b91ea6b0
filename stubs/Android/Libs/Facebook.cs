// Stand-in for the Facebook SDK (Xamarin.Facebook, .AppEvents, .Login, .Login.Widget): sign-in hands over the token set on the Device; app events are recorded.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;

namespace Xamarin.Facebook
{
    public sealed class FacebookSdk : Java.Lang.Object
    {
        internal static readonly HashSet<LoggingBehavior> Behaviors = new HashSet<LoggingBehavior>();

        public static bool IsDebugEnabled { get; set; }

        public static void AddLoggingBehavior(LoggingBehavior behavior) => Behaviors.Add(behavior);
    }

    public sealed class LoggingBehavior : Java.Lang.Enum
    {
        LoggingBehavior() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }

        public static LoggingBehavior AppEvents { get; } = new LoggingBehavior();
    }

    public sealed class AccessToken : Java.Lang.Object
    {
        internal AccessToken(string token)
        {
            Token = token;
            // No Graph call here: the user id is a stable number derived from the token.
            uint hash = 2166136261;
            foreach (char c in token)
                hash = (hash ^ c) * 16777619;
            UserId = "10" + hash.ToString("D10");
        }

        public static AccessToken CurrentAccessToken { get; set; }

        public string Token { get; }
        public string UserId { get; }
    }

    public class FacebookException : Java.Lang.RuntimeException
    {
        public FacebookException(string message) : base(message)
        {
        }
    }

    public interface IFacebookCallback : IJavaObject
    {
        void OnCancel();
        void OnError(FacebookException error);
        void OnSuccess(Java.Lang.Object result);
    }

    public interface ICallbackManager : IJavaObject
    {
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public class CallbackManagerFactory : Java.Lang.Object
    {
        public static ICallbackManager Create() => new CallbackManager();
    }

    sealed class CallbackManager : Java.Lang.Object, ICallbackManager
    {
        internal readonly Dictionary<int, Action<int>> Callbacks = new Dictionary<int, Action<int>>();

        public bool OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            if (!Callbacks.TryGetValue(requestCode, out var callback))
                return false;
            callback(resultCode);
            return true;
        }
    }
}

namespace Xamarin.Facebook.AppEvents
{
    public class AppEventsLogger : Java.Lang.Object
    {
        /// <summary>
        /// Only a fixed marker entry is added to the recorded events, while the SDK logs an app
        /// activation event.
        /// </summary>
        public static void ActivateApp(Android.App.Application application) => FacebookHost.Events.Add("(activate app)");

        public static AppEventsLogger NewLogger(Context context) => new AppEventsLogger();

        public virtual void LogEvent(string eventName) => FacebookHost.Events.Add(eventName);

        /// <summary>
        /// The parameters are dropped and only the event name is recorded, while the SDK sends them
        /// with the event.
        /// </summary>
        public virtual void LogEvent(string eventName, Android.OS.Bundle parameters) => FacebookHost.Events.Add(eventName);
    }
}

namespace Xamarin.Facebook.Login
{
    public class LoginResult : Java.Lang.Object
    {
        internal readonly AccessToken Token;

        internal LoginResult(AccessToken token)
        {
            Token = token;
        }
    }

    public class LoginManager : Java.Lang.Object
    {
        // The request code the SDK's login activity answers with.
        internal const int RequestCode = 64206;
        internal IFacebookCallback Callback;
        internal CallbackManager Manager;

        public static LoginManager Instance { get; } = new LoginManager();

        public virtual void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
        {
            Manager = (CallbackManager)callbackManager;
            Callback = callback;
            Manager.Callbacks[RequestCode] = OnResult;
        }

        public virtual void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        /// <summary>
        /// OnError is never called in this stub: a non-Ok result or a missing token ends in
        /// OnCancel, while the SDK reports login failures through OnError.
        /// </summary>
        void OnResult(int resultCode)
        {
            // Result.Ok is -1: the login screen returns Ok only when the Device has a token.
            if (resultCode == -1 && !string.IsNullOrEmpty(FacebookHost.Token))
            {
                AccessToken.CurrentAccessToken = new AccessToken(FacebookHost.Token);
                Callback.OnSuccess(new LoginResult(AccessToken.CurrentAccessToken));
            }
            else
                Callback.OnCancel();
        }
    }
}

namespace Xamarin.Facebook.Login.Widget
{
    [Register("com/facebook/login/widget/LoginButton")]
    public class LoginButton : Button
    {
        public LoginButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            if (string.IsNullOrEmpty(Text))
                Text = "Continue with Facebook";
            Click += (s, e) => FacebookHost.Login();
        }
    }
}

namespace Android.Host
{
    // Device hook: the token `facebook TOKEN` sets, the login the LoginButton starts, and the app events logged.
    internal static class FacebookHost
    {
        internal static string Token;
        internal static readonly List<string> Events = new List<string>();

        // As on a device, the SDK's login screen answers later with an activity result, which the app hands to its callback manager.
        internal static void Login()
        {
            var activity = Android.App.Activity.Top;
            var result = string.IsNullOrEmpty(Token) ? Android.App.Result.Canceled : Android.App.Result.Ok;
            MainThread.Post(() => activity?.DeliverResult(LoginManager.RequestCode, result, null));
        }
    }
}
