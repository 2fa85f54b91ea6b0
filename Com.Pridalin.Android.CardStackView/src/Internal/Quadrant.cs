/*
 * Wraps the Java enum Quadrant, whose four constants are read through static properties backed by
 * the Java static fields. Every property read fetches the static field again through _members
 * instead of keeping the constant in a managed field. The type is sealed, and its handle
 * constructor is internal.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Pridalin.Android.CardStackView.Internal
{
	[Register ("com/pridalin/android/cardstackview/internal/Quadrant", DoNotGenerateAcw=true)]
	public sealed partial class Quadrant : global::Java.Lang.Enum
	{
		[Register ("BottomLeft")]
		public static global::Com.Pridalin.Android.CardStackView.Internal.Quadrant BottomLeft {
			get {
				// The id pairs the field name with the enum's own class descriptor, because each
				// constant is a static field of type Quadrant.
				const string __id = "BottomLeft.Lcom/pridalin/android/cardstackview/internal/Quadrant;";
				// StaticFields reads from the class itself, so no instance is needed.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives the returned wrapper the local reference produced by the
				// static field read.
				return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.Internal.Quadrant> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("BottomRight")]
		public static global::Com.Pridalin.Android.CardStackView.Internal.Quadrant BottomRight {
			get {
				const string __id = "BottomRight.Lcom/pridalin/android/cardstackview/internal/Quadrant;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.Internal.Quadrant> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TopLeft")]
		public static global::Com.Pridalin.Android.CardStackView.Internal.Quadrant TopLeft {
			get {
				const string __id = "TopLeft.Lcom/pridalin/android/cardstackview/internal/Quadrant;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.Internal.Quadrant> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TopRight")]
		public static global::Com.Pridalin.Android.CardStackView.Internal.Quadrant TopRight {
			get {
				const string __id = "TopRight.Lcom/pridalin/android/cardstackview/internal/Quadrant;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.Internal.Quadrant> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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
		/// Because it is internal, only code in this assembly can call this constructor directly.
		/// </summary>
		internal Quadrant (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static table for the Java enum class, used by the properties here and by ValueOf and
		/// Values.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pridalin/android/cardstackview/internal/Quadrant", typeof (Quadrant));
	}
}
