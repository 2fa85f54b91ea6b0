// The Device's console: starts the app as Android does, then runs commands from stdin (one a line) and prints the screen after each.
using System;
using Android.Host;

namespace BridaVo.Device
{
	static class Program
	{
		static void Main()
		{
			// The launcher's screen (the splash) is shown as the next activity covers it.
			string launcher = null;
			Android.Host.Device.Covered = screen => launcher ??= screen;
			Android.Host.Device.Start(typeof(BridaVo.Droid.BridaVoApplication).Assembly);
			Android.Host.Device.Covered = null;
			Console.Write(launcher + Android.Host.Device.Screen());
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (line.Trim().Length == 0)
					continue;
				var screen = Android.Host.Device.Execute(line);
				if (line.Trim() == "quit")
					break;
				Console.Write(screen);
			}
		}
	}
}
