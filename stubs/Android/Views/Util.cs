// Stand-in for Mono.Android's Android.Util: IAttributeSet, DisplayMetrics, Log (to the trace listeners) and AndroidRuntimeException.
using System.Diagnostics;
using Android.Runtime;

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject
	{
		string GetAttributeValue(string ns, string name);
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 1;
	}

	public sealed class Log : Java.Lang.Object
	{
		/// <summary>
		/// Output goes to the Trace listeners instead of logcat, and the result is the message's
		/// length.
		/// </summary>
		static int Write(string level, string tag, string msg)
		{
			Trace.WriteLine(level + "/" + tag + ": " + msg);
			return msg?.Length ?? 0;
		}

		public static int Error(string tag, string msg) => Write("E", tag, msg);
		public static int Info(string tag, string msg) => Write("I", tag, msg);
		public static int Verbose(string tag, string msg) => Write("V", tag, msg);
	}

	public class AndroidRuntimeException : Java.Lang.RuntimeException
	{
		public AndroidRuntimeException(string message) : base(message)
		{
		}
	}
}
