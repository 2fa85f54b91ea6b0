/*
 * Exposes the fields of a Java CardStackOption object as read-write C# properties and keeps no
 * values on the managed side. Each getter and setter goes through the static _members table, which
 * names a field as "name.descriptor" and reads or writes it on the Java object bound to this
 * instance. Primitive fields pass straight through. The StackFrom and SwipeDirection object fields
 * convert between managed wrappers and JNI local references, and each setter frees the reference
 * it creates. A Java object must be bound, by the parameterless constructor or the protected
 * handle constructor, before any property is used.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Pridalin.Android.CardStackView.Internal
{
	[Register ("com/pridalin/android/cardstackview/internal/CardStackOption", DoNotGenerateAcw=true)]
	public partial class CardStackOption : Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='bottomOverlay']"
		[Register ("bottomOverlay")]
		public int BottomOverlay {
			get { return _members.InstanceFields.GetInt32Value ("bottomOverlay.I", this); }
			// The value goes straight into the Java field, and no range check is made on this
			// side.
			set { _members.InstanceFields.SetValue ("bottomOverlay.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='isElevationEnabled']"
		[Register ("isElevationEnabled")]
		public bool IsElevationEnabled {
			get { return _members.InstanceFields.GetBooleanValue ("isElevationEnabled.Z", this); }
			set { _members.InstanceFields.SetValue ("isElevationEnabled.Z", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='isSwipeEnabled']"
		[Register ("isSwipeEnabled")]
		public bool IsSwipeEnabled {
			get { return _members.InstanceFields.GetBooleanValue ("isSwipeEnabled.Z", this); }
			set { _members.InstanceFields.SetValue ("isSwipeEnabled.Z", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='leftOverlay']"
		[Register ("leftOverlay")]
		public int LeftOverlay {
			get { return _members.InstanceFields.GetInt32Value ("leftOverlay.I", this); }
			set { _members.InstanceFields.SetValue ("leftOverlay.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='rightOverlay']"
		[Register ("rightOverlay")]
		public int RightOverlay {
			get { return _members.InstanceFields.GetInt32Value ("rightOverlay.I", this); }
			set { _members.InstanceFields.SetValue ("rightOverlay.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='scaleDiff']"
		[Register ("scaleDiff")]
		public float ScaleDiff {
			get { return _members.InstanceFields.GetSingleValue ("scaleDiff.F", this); }
			set { _members.InstanceFields.SetValue ("scaleDiff.F", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='shadowOverlay']"
		[Register ("shadowOverlay")]
		public int ShadowOverlay {
			get { return _members.InstanceFields.GetInt32Value ("shadowOverlay.I", this); }
			set { _members.InstanceFields.SetValue ("shadowOverlay.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='stackFrom']"
		[Register ("stackFrom")]
		public global::Com.Pridalin.Android.CardStackView.StackFrom StackFrom {
			get {
				// Object fields use the full class descriptor, which is L followed by the
				// slash-separated class name and a semicolon, in place of a one-letter code.
				const string __id = "stackFrom.Lcom/pridalin/android/cardstackview/StackFrom;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference from the field read to the returned
				// wrapper, which then owns it, so the getter does not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.StackFrom> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "stackFrom.Lcom/pridalin/android/cardstackview/StackFrom;";

				// ToLocalJniHandle makes a new local reference to the Java object behind value,
				// and the finally block below deletes it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally frees the local reference even when SetValue throws. The
					// Java field holds the object on its own, so deleting this reference leaves
					// the field set.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='swipeDirection']"
		[Register ("swipeDirection")]
		public global::System.Collections.IList SwipeDirection {
			get {
				const string __id = "swipeDirection.Ljava/util/List;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// JavaList.FromJniHandle wraps the java.util.List read from the field as a
				// non-generic IList and takes ownership of the local reference.
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "swipeDirection.Ljava/util/List;";

				// The managed list becomes a Java list local reference, which is stored in the
				// field and then deleted in finally, in the same way as the StackFrom setter.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='swipeThreshold']"
		[Register ("swipeThreshold")]
		public float SwipeThreshold {
			get { return _members.InstanceFields.GetSingleValue ("swipeThreshold.F", this); }
			set { _members.InstanceFields.SetValue ("swipeThreshold.F", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='topOverlay']"
		[Register ("topOverlay")]
		public int TopOverlay {
			get { return _members.InstanceFields.GetInt32Value ("topOverlay.I", this); }
			set { _members.InstanceFields.SetValue ("topOverlay.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='translationDiff']"
		[Register ("translationDiff")]
		public float TranslationDiff {
			get { return _members.InstanceFields.GetSingleValue ("translationDiff.F", this); }
			set { _members.InstanceFields.SetValue ("translationDiff.F", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardStackOption']/field[@name='visibleCount']"
		[Register ("visibleCount")]
		public int VisibleCount {
			get { return _members.InstanceFields.GetInt32Value ("visibleCount.I", this); }
			set { _members.InstanceFields.SetValue ("visibleCount.I", this, value); }
		}

		/// <summary>
		/// Handle of the Java class that _members resolved from its JNI class name.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning _members lets the base Java.Lang.Object members resolve this type's Java class
		/// and members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both report this declaring class, so the base class can
		/// tell an instance of a managed subclass apart from a plain CardStackOption.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer states whether this wrapper takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected CardStackOption (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One table is shared by all instances and is keyed by the JNI class name and the managed
		/// type. Although it is declared last, it is initialized before any member above reads it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pridalin/android/cardstackview/internal/CardStackOption", typeof (CardStackOption));
	}
}
