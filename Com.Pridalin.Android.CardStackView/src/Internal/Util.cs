/*
 * Declares the managed wrapper type for the Java Util class and ties it to that class through
 * _members, against which the static Util methods resolve their JNI calls.
 */
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Java.Lang;
using System;
using Android.Content;
using Android.Graphics;

namespace Com.Pridalin.Android.CardStackView.Internal
{
	[Register ("com/pridalin/android/cardstackview/internal/Util", DoNotGenerateAcw=true)]
	public partial class Util : Java.Lang.Object
	{
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Util reference, and transfer decides who owns it.
		/// </summary>
		protected Util (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Keyed by the Java class name, so every static call looks up its method on that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pridalin/android/cardstackview/internal/Util", typeof (Util));
	}
}
