/*
 * Binds Java reset() to a virtual C# Reset and registers a callback so that Java calls to reset()
 * can reach a managed override.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Com.Pridalin.Android.CardStackView.Internal
{
    public partial class CardStackState
    {
        static Delegate cb_reset;

        /// <summary>
        /// Creates the native callback on the first request and returns the same delegate
        /// afterwards.
        /// </summary>
        static Delegate GetResetHandler()
        {
            if (cb_reset == null)
                cb_reset = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Reset));
            return cb_reset;
        }

        /// <summary>
        /// DoNotTransfer is used because the this-reference still belongs to the Java caller.
        /// </summary>
        static void n_Reset(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<CardStackState>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Reset();
        }

        [Register("reset", "()V", "GetResetHandler")]
        public virtual unsafe void Reset() => _members.InstanceMethods.InvokeVirtualVoidMethod("reset.()V", this, null);
    }
}
