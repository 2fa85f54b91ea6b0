/*
 * Runs a server process on a loopback port chosen once per test run and points the app at it
 * through environment variables. The static constructor picks the port and clears device data kept
 * from an earlier run. Start launches "dotnet BridaVo.Server.dll" with the given options, keeps a
 * running process when the options match, and polls /appClosed until the server answers. Because
 * the process, port and AppModel are shared statics, the assembly attribute turns off parallel
 * test runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using BridaVo.services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BridaVo.Tests
{
    /// <summary>
    /// Runs the server stand-in (stubs/Server) on 127.0.0.1 for the tests, restarting it when
    /// a test needs other start options. BRIDAVO_API and BRIDAVO_SETTINGS point the app at it.
    /// </summary>
    public static class TestServer
    {
        public static readonly int Port;
        static Process process;
        static string running;
        static int users;

        static TestServer()
        {
            // Binding to port 0 lets the OS choose a free port; the listener is stopped so the
            // server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Environment.SetEnvironmentVariable("BRIDAVO_API", $"http://127.0.0.1:{Port}/");
            // Putting the port in the file name keeps settings from different runs apart.
            Environment.SetEnvironmentVariable("BRIDAVO_SETTINGS", Path.Combine(Path.GetTempPath(), $"bridavo-tests-{Port}.json"));
            // File.Delete does nothing when the file is missing, so a first run passes here.
            File.Delete(Path.Combine(Path.GetTempPath(), $"bridavo-tests-{Port}.device.json"));   // what the phone kept in an earlier run
            AppModel.Instance.ClientInfo = new ClientInfo { BundleVersion = "10", ClientType = "Android" };
            // Killing the server at process exit keeps it from outliving the test run.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
        }

        /// <summary>A fresh name, unique in this run.</summary>
        public static string NewName(string prefix = "rider") => $"{prefix}{Port % 1000}x{Interlocked.Increment(ref users)}";

        public static void Start(params string[] options)
        {
            string wanted = string.Join(" ", options);
            // Start() twice reuses one process, while Start("--closed") after Start() restarts it
            // with the new options.
            if (process != null && !process.HasExited && running == wanted)
                return;
            Stop();
            string dll = Path.Combine(AppContext.BaseDirectory, "BridaVo.Server.dll");
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var a in new[] { dll, "--urls", $"http://127.0.0.1:{Port}" }.Concat(options))
                info.ArgumentList.Add(a);
            // ProcessStartInfo.Environment starts as a copy of this process's environment, so
            // these variables are removed to leave the options as the only switches.
            foreach (var v in new[] { "BRIDAVO_VERIFY_EMAIL", "BRIDAVO_CLOSED", "BRIDAVO_MIN_VERSION" })
                info.Environment.Remove(v);
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Output) Output.Add(e.Data); };
            process.BeginOutputReadLine();
            // Reading stderr without a handler still drains the pipe, so a full buffer cannot
            // block the server.
            process.BeginErrorReadLine();
            running = wanted;
            using var http = new HttpClient();
            // Up to 200 tries, 100 ms apart: about 20 seconds. Any failure, including a
            // non-success status, leads to another try.
            for (int i = 0; i < 200; i++)
            {
                try
                {
                    http.GetAsync($"http://127.0.0.1:{Port}/appClosed").Result.EnsureSuccessStatusCode();
                    return;
                }
                catch (Exception)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("server stand-in did not start");
        }

        /// <summary>
        /// Lines are added under a lock on the list itself, so readers should lock it too.
        /// </summary>
        public static readonly System.Collections.Generic.List<string> Output = new System.Collections.Generic.List<string>();

        public static void Stop()
        {
            if (process != null && !process.HasExited)
            {
                // Killing the whole tree and waiting for exit frees the port before a restart
                // binds it again.
                process.Kill(true);
                process.WaitForExit();
            }
            process = null;
        }
    }
}
