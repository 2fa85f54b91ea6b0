/*
 * Managed wrapper for a Java enum of the card-stack library. Each constant is read on demand from
 * the matching static field of the Java class through JNI and wrapped as a StackFrom. ValueOf and
 * Values call the Java enum's static methods of the same names. Every lookup goes through the
 * shared _members table, which binds the Java class name to this managed type.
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
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='StackFrom']"
    [global::Android.Runtime.Register ("com/pridalin/android/cardstackview/StackFrom", DoNotGenerateAcw=true)]
    public sealed partial class StackFrom : global::Java.Lang.Enum {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='StackFrom']/field[@name='Bottom']"
        [global::Android.Runtime.Register ("Bottom")]
        public static global::Com.Pridalin.Android.CardStackView.StackFrom Bottom {
            get {
                // The key is the Java field name, a dot, then the field's JNI type, which is this
                // enum's own class.
                const string __id = "Bottom.Lcom/pridalin/android/cardstackview/StackFrom;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                // TransferLocalRef gives the local reference from the field read to the wrapper,
                // which takes over releasing it.
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.StackFrom> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='StackFrom']/field[@name='DEFAULT']"
        [global::Android.Runtime.Register ("DEFAULT")]
        public static global::Com.Pridalin.Android.CardStackView.StackFrom Default {
            get {
                const string __id = "DEFAULT.Lcom/pridalin/android/cardstackview/StackFrom;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.StackFrom> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='StackFrom']/field[@name='Top']"
        [global::Android.Runtime.Register ("Top")]
        public static global::Com.Pridalin.Android.CardStackView.StackFrom Top {
            get {
                const string __id = "Top.Lcom/pridalin/android/cardstackview/StackFrom;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.StackFrom> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw handle of the Java class; new hides the base member of the same name.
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
        /// These two overrides tell the Java.Lang.Object base which Java class and managed type
        /// this binding stands for.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Constructors.

        internal StackFrom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='StackFrom']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/pridalin/android/cardstackview/StackFrom;", "")]
        public static unsafe global::Com.Pridalin.Android.CardStackView.StackFrom ValueOf (string name)
        {
            // The Java string is a JNI local reference; the finally block frees it whether or not
            // valueOf succeeds.
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            try {
                // One JNI argument slot on the stack, which is why the method is unsafe.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                // Java's valueOf matches declared names exactly: the Java names are Bottom,
                // DEFAULT and Top. So ValueOf("DEFAULT") works, while ValueOf("Default"), the
                // managed property's name, throws IllegalArgumentException.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pridalin/android/cardstackview/StackFrom;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.StackFrom> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='StackFrom']/method[@name='values' and count(parameter)=0]"
        [global::Android.Runtime.Register ("values", "()[Lcom/pridalin/android/cardstackview/StackFrom;", "")]
        public static unsafe global::Com.Pridalin.Android.CardStackView.StackFrom[] Values ()
        {
            // Java's values() returns the constants in declaration order; GetArray turns that Java
            // array into a managed StackFrom array.
            return (global::Com.Pridalin.Android.CardStackView.StackFrom[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/pridalin/android/cardstackview/StackFrom;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Pridalin.Android.CardStackView.StackFrom));
        }

        /// <summary>
        /// A static field, so it is set before any member above first runs.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/pridalin/android/cardstackview/StackFrom", typeof (StackFrom));
    }
}
