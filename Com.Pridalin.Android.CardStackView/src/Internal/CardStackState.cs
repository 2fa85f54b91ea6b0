/*
 * Wraps a Java CardStackState object and exposes its fields as C# properties. Each property reads
 * or writes the Java object on every access, so nothing is cached here and changes made by Java
 * code show up on the next read. The Point field converts through JNI local references that are
 * freed after each write. Instances come either from the parameterless constructor, which creates
 * a new Java object, or from the handle constructor, which wraps an existing one.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Pridalin.Android.CardStackView.Internal
{
	[Register ("com/pridalin/android/cardstackview/internal/CardStackState", DoNotGenerateAcw=true)]
	public partial class CardStackState : Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackState']/field[@name='isInitialized']"
		[Register ("isInitialized")]
		public bool IsInitialized {
			get { return _members.InstanceFields.GetBooleanValue ("isInitialized.Z", this); }
			set { _members.InstanceFields.SetValue ("isInitialized.Z", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackState']/field[@name='isPaginationReserved']"
		[Register ("isPaginationReserved")]
		public bool IsPaginationReserved {
			get { return _members.InstanceFields.GetBooleanValue ("isPaginationReserved.Z", this); }
			set { _members.InstanceFields.SetValue ("isPaginationReserved.Z", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackState']/field[@name='lastCount']"
		[Register ("lastCount")]
		public int LastCount {
			get { return _members.InstanceFields.GetInt32Value ("lastCount.I", this); }
			set { _members.InstanceFields.SetValue ("lastCount.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackState']/field[@name='lastPoint']"
		[Register ("lastPoint")]
		public global::Android.Graphics.Point LastPoint {
			get {
				const string __id = "lastPoint.Landroid/graphics/Point;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "lastPoint.Landroid/graphics/Point;";

				// A local reference to the Java Point behind value exists only for this write and
				// is deleted in finally, even when SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackState']/field[@name='topIndex']"
		[Register ("topIndex")]
		public int TopIndex {
			get { return _members.InstanceFields.GetInt32Value ("topIndex.I", this); }
			set { _members.InstanceFields.SetValue ("topIndex.I", this, value); }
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
		/// Wraps an existing Java CardStackState and can be reached when a Java reference is turned
		/// back into a managed object, as in the lookup in n_Reset.
		/// </summary>
		protected CardStackState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CardStackState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is bound, so the body returns
			// without creating another.
			if (Handle != IntPtr.Zero)
				return;

			// SetHandle must run before FinishCreateInstance, because that call runs the Java ()V
			// constructor on the handle this wrapper now holds.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// This table serves both the field accessors here and Reset, and all of them resolve names
		/// against this one JNI class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pridalin/android/cardstackview/internal/CardStackState", typeof (CardStackState));
	}
}
