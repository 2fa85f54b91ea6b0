/*
 * Exposes a Java enum and its static list constants to C# through JNI. Every member goes through
 * the shared _members table, which is bound to the Java class name and finds fields and static
 * methods by a "name.signature" key. Each property getter reads a static Java field and wraps the
 * returned local reference, either as a managed SwipeDirection peer or as a list view over a
 * java.util.List. From, ValueOf and Values call the matching Java static methods and convert their
 * results in the same way.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Com.Pridalin.Android.CardStackView
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']"
    [global::Android.Runtime.Register ("com/pridalin/android/cardstackview/SwipeDirection", DoNotGenerateAcw=true)]
    public sealed partial class SwipeDirection : global::Java.Lang.Enum {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/field[@name='Bottom']"
        [global::Android.Runtime.Register ("Bottom")]
        public static global::Com.Pridalin.Android.CardStackView.SwipeDirection Bottom {
            get {
                // The key is the Java field name followed by its JNI type signature, and both must
                // match the Java class exactly or the lookup fails at run time.
                const string __id = "Bottom.Lcom/pridalin/android/cardstackview/SwipeDirection;";
                // Nothing is cached on the C# side, so each get does a fresh JNI static field
                // read.
                var __v = _members.StaticFields.GetObjectValue (__id);
                // TransferLocalRef hands the local reference to the wrapper, which releases it, so
                // the caller must not delete it. GetObject returns the peer already registered for
                // this Java object if there is one, and otherwise builds one through the internal
                // constructor below.
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.SwipeDirection> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/field[@name='FREEDOM']"
        [global::Android.Runtime.Register ("FREEDOM")]
        public static global::System.Collections.IList Freedom {
            get {
                // The signature here is java.util.List rather than the enum type, so the value is
                // wrapped as a list and not as a single SwipeDirection.
                const string __id = "FREEDOM.Ljava/util/List;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                // The non-generic IList is a live view over the Java list. Its elements are
                // converted to managed objects as they are read, and each get yields a new
                // wrapper.
                return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/field[@name='FREEDOM_NO_BOTTOM']"
        [global::Android.Runtime.Register ("FREEDOM_NO_BOTTOM")]
        public static global::System.Collections.IList FreedomNoBottom {
            get {
                const string __id = "FREEDOM_NO_BOTTOM.Ljava/util/List;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/field[@name='HORIZONTAL']"
        [global::Android.Runtime.Register ("HORIZONTAL")]
        public static global::System.Collections.IList Horizontal {
            get {
                const string __id = "HORIZONTAL.Ljava/util/List;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/field[@name='Left']"
        [global::Android.Runtime.Register ("Left")]
        public static global::Com.Pridalin.Android.CardStackView.SwipeDirection Left {
            get {
                const string __id = "Left.Lcom/pridalin/android/cardstackview/SwipeDirection;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.SwipeDirection> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/field[@name='Right']"
        [global::Android.Runtime.Register ("Right")]
        public static global::Com.Pridalin.Android.CardStackView.SwipeDirection Right {
            get {
                const string __id = "Right.Lcom/pridalin/android/cardstackview/SwipeDirection;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.SwipeDirection> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/field[@name='Top']"
        [global::Android.Runtime.Register ("Top")]
        public static global::Com.Pridalin.Android.CardStackView.SwipeDirection Top {
            get {
                const string __id = "Top.Lcom/pridalin/android/cardstackview/SwipeDirection;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.SwipeDirection> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/field[@name='VERTICAL']"
        [global::Android.Runtime.Register ("VERTICAL")]
        public static global::System.Collections.IList Vertical {
            get {
                const string __id = "VERTICAL.Ljava/util/List;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// This is the raw JNI class handle of the Java class. The new modifier hides the base
        /// class member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType together identify this binding to the Java.Lang.Object
        /// base. The base compares them with the runtime type to decide how virtual calls are
        /// dispatched.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Constructors.

        internal SwipeDirection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/method[@name='from' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register ("from", "(I)Ljava/util/List;", "")]
        public static unsafe global::System.Collections.Generic.IList<global::Com.Pridalin.Android.CardStackView.SwipeDirection> From (int value)
        {
            // One argument slot is allocated on the stack for the single int parameter. It lives
            // only for this call, which is why the method is unsafe.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (value);
            // The key names the Java static from(int) that returns a java.util.List, and the int
            // is passed through unchanged.
            var __rm = _members.StaticMethods.InvokeObjectMethod ("from.(I)Ljava/util/List;", __args);
            // The result is wrapped as a generic JavaList so callers get typed SwipeDirection
            // elements, each converted from its Java object when it is read.
            return global::Android.Runtime.JavaList<global::Com.Pridalin.Android.CardStackView.SwipeDirection>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/pridalin/android/cardstackview/SwipeDirection;", "")]
        public static unsafe global::Com.Pridalin.Android.CardStackView.SwipeDirection ValueOf (string name)
        {
            // The C# string is copied into a new Java string, and this method owns its local
            // reference.
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            // The try/finally deletes the Java string reference even when the Java call throws.
            // For example, Java's enum valueOf throws when no constant has the given name.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pridalin/android/cardstackview/SwipeDirection;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.SwipeDirection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Freeing the local reference keeps repeated calls from filling the JNI local
                // reference table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='SwipeDirection']/method[@name='values' and count(parameter)=0]"
        [global::Android.Runtime.Register ("values", "()[Lcom/pridalin/android/cardstackview/SwipeDirection;", "")]
        public static unsafe global::Com.Pridalin.Android.CardStackView.SwipeDirection[] Values ()
        {
            // values() takes no arguments, so null is passed for the argument array. GetArray
            // copies the returned Java array into a new managed array of SwipeDirection peers, and
            // the cast is needed because GetArray is typed as returning Array.
            return (global::Com.Pridalin.Android.CardStackView.SwipeDirection[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/pridalin/android/cardstackview/SwipeDirection;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Pridalin.Android.CardStackView.SwipeDirection));
        }

        /// <summary>
        /// The table is created once, when the type is initialized, and is shared by every member
        /// above. The Java class name here must match the Register attribute on the class, and the
        /// managed type must be SwipeDirection.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/pridalin/android/cardstackview/SwipeDirection", typeof (SwipeDirection));
    }
}
