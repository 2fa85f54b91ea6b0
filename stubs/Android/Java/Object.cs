// Stand-in for Mono.Android's Java.Lang.Object: a managed peer whose Handle comes from one process-wide handle table.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		IntPtr handle;
		bool peerPending;

		public Object()
		{
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			peerPending = handle == IntPtr.Zero;
			SetHandle(handle, transfer);
		}

		public IntPtr Handle
		{
			get
			{
				if (handle == IntPtr.Zero && !peerPending)
					handle = JniHandles.Add(this, null);
				return handle;
			}
		}

		public virtual JniPeerMembers JniPeerMembers => null;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType();

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			if (value != IntPtr.Zero)
			{
				peerPending = false;
				JniHandles.Bind(value, this);
			}
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return JniHandles.Managed(handle, typeof(T)) as T;
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T>(handle, transfer);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose releases nothing here: the handle and its table entry stay, where Mono.Android
		/// deletes the JNI reference.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
