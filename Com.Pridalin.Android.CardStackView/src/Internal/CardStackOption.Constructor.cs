/*
 * Adds the parameterless constructor, which creates a new Java CardStackOption object and binds
 * this wrapper to it.
 */
using Android.Runtime;
using Android.Views;
using Com.Pridalin.Android.CardStackView;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Pridalin.Android.CardStackView.Internal
{
    public partial class CardStackOption
    {

        [Register(".ctor", "()V", "")]
        public unsafe CardStackOption() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle set at this point means a Java object is already bound, so a second one
            // must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // Start allocates the Java object for the runtime type, SetHandle takes over its local
            // reference, and Finish then runs the ()V constructor, so the three steps must stay in
            // this order.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
    }
}
