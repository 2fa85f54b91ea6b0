/*
 * Adds lookup of a Quadrant constant by name and retrieval of all constants. Each method calls the
 * matching static method of the Java enum and wraps the references it returns.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Pridalin.Android.CardStackView.Internal
{
    public sealed partial class Quadrant : global::Java.Lang.Enum
    {
        [Register("valueOf", "(Ljava/lang/String;)Lcom/pridalin/android/cardstackview/internal/Quadrant;", "")]
        public static unsafe global::Com.Pridalin.Android.CardStackView.Internal.Quadrant ValueOf(string name)
        {
            // Converts name into a new Java string local reference, which the finally block
            // deletes once valueOf returns or throws.
            global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString(name);
            try
            {
                // A single stack-allocated argument slot matches the one String parameter in the
                // signature.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_name);
                // A name that matches no constant, such as "topleft" instead of "TopLeft", makes
                // Java's valueOf throw IllegalArgumentException.
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/pridalin/android/cardstackview/internal/Quadrant;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.Internal.Quadrant>(__result.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_name);
            }
        }

        [Register("values", "()[Lcom/pridalin/android/cardstackview/internal/Quadrant;", "")]
        public static unsafe global::Com.Pridalin.Android.CardStackView.Internal.Quadrant[] Values()
        {
            global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/pridalin/android/cardstackview/internal/Quadrant;", null);
            // GetArray turns the returned Java array into a managed Quadrant array and takes
            // ownership of the array's local reference.
            return (global::Com.Pridalin.Android.CardStackView.Internal.Quadrant[])global::Android.Runtime.JNIEnv.GetArray(__result.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Pridalin.Android.CardStackView.Internal.Quadrant));
        }
    }
}
