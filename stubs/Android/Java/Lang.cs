// Stand-in for Mono.Android's Java.Lang types other than Object: throwables, Enum, ICharSequence, JavaSystem.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public interface ICharSequence : IJavaObject
	{
	}

	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		IntPtr handle;

		public Throwable()
		{
		}

		public Throwable(string message) : base(message)
		{
		}

		public IntPtr Handle => handle != IntPtr.Zero ? handle : (handle = JniHandles.Add(null, this));
		public virtual string LocalizedMessage => Message;

		public virtual void PrintStackTrace()
		{
			Console.Error.WriteLine(this);
		}

		public void Dispose()
		{
		}
	}

	public class Exception : Throwable
	{
		public Exception()
		{
		}

		public Exception(string message) : base(message)
		{
		}
	}

	public class RuntimeException : Exception
	{
		public RuntimeException()
		{
		}

		public RuntimeException(string message) : base(message)
		{
		}
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException()
		{
		}

		public IllegalStateException(string message) : base(message)
		{
		}
	}

	public abstract class Enum : Object
	{
		protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override string ToString() => (JniHandles.Java(Handle) as JavaEnum)?.Name ?? base.ToString();
	}

	public sealed class JavaSystem : Object
	{
		/// <summary>
		/// Exit runs this replaceable hook, which by default ends the managed process through
		/// Environment.Exit rather than calling Java's System.exit.
		/// </summary>
		internal static Action<int> ExitHook = code => Environment.Exit(code);

		public static void Exit(int status)
		{
			ExitHook(status);
		}
	}
}
