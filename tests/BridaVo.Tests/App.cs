using System.Threading.Tasks;
using Android.Host;
using BridaVo.services;
using Xunit;

namespace BridaVo.Tests
{
    /// <summary>Drives the app through the Device, as a person does, against the server stand-in.</summary>
    public static class App
    {
        static readonly System.Reflection.Assembly Assembly = typeof(BridaVo.Droid.BridaVoApplication).Assembly;

        /// <summary>Starts the app from its launcher in a new process, with the server started with these options.</summary>
        public static string Start(params string[] serverOptions)
        {
            TestServer.Start(serverOptions);
            NewProcess();
            Device.Start(Assembly);
            return Device.Screen();
        }

        /// <summary>Starts the app as just installed: no stored token or cache.</summary>
        public static string StartInstalled(params string[] serverOptions)
        {
            TestServer.Start(serverOptions);
            System.IO.File.Delete(System.Environment.GetEnvironmentVariable("BRIDAVO_SETTINGS"));
            return Start(serverOptions);
        }

        /// <summary>Deletes the app's shared preferences (the info overlays' flags), as Android's "Clear data" does.</summary>
        public static void ClearData() =>
            ((System.Collections.IDictionary)typeof(Device).Assembly.GetType("Android.Content.SharedPreferences")
                .GetField("files", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();

        /// <summary>The phone as new: no permission granted, asked or denied, and no GPS fix.</summary>
        public static void NewPhone()
        {
            var state = typeof(Device).Assembly.GetType("Android.Host.DeviceState");
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            foreach (var set in new[] { "Granted", "Asked", "Denied" })
                ((System.Collections.Generic.HashSet<string>)state.GetField(set, flags).GetValue(null)).Clear();
            state.GetField("Location", flags).SetValue(null, null);
        }

        /// <summary>Starts the app as just installed while the server stand-in is down.</summary>
        public static string StartInstalledServerDown()
        {
            TestServer.Stop();
            System.IO.File.Delete(System.Environment.GetEnvironmentVariable("BRIDAVO_SETTINGS"));
            NewProcess();
            Device.Start(Assembly);
            return Device.Screen();
        }

        /// <summary>The services' singletons start anew, as in a new process of the app.</summary>
        static void NewProcess()
        {
            var model = AppModel.Instance;
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            typeof(AppModel).GetField("instance", flags).SetValue(null, null);
            typeof(ApiService).GetField("instance", flags).SetValue(null, null);
            AppModel.Instance.ClientInfo = model.ClientInfo;
            AppModel.Instance.CurrentLanguage = model.CurrentLanguage;
        }

        /// <summary>Registers a fresh player (the token is stored as the app stores it) and starts the app.</summary>
        public static async Task<string> StartLoggedInAsync(params string[] serverOptions)
        {
            TestServer.Start(serverOptions);
            var name = await ServicesTests.RegisterAsync();
            Start(serverOptions);
            return name;
        }

        /// <summary>Runs a Device command and returns the screen; a failed command or a crash fails the test.</summary>
        public static string Do(string command)
        {
            var screen = Device.Execute(command);
            Assert.DoesNotContain("\n! ", "\n" + screen);
            Assert.DoesNotContain("crash:", screen);
            return screen;
        }
    }
}
