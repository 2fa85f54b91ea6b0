/*
 * Exposes a Java card container view, a FrameLayout subclass, to C# through JNI. Each property and
 * method forwards to the Java method named in its id string, using the shared peer-member table in
 * _members. Calls also run the other way: when a C# subclass overrides a member, Java calls back
 * through the static n_ methods, whose delegates the matching handler getters create once and
 * cache. Java's single container listener appears as four C# events that share one
 * IContainerEventListenerImplementor, found again through a weak reference, which is the view's
 * only per-instance managed state. IContainerEventListenerInvoker does the reverse and lets C#
 * call a listener written in Java.
 */
using Android.Runtime;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using Java.Interop;

namespace Com.Pridalin.Android.CardStackView.Internal
{

    // Metadata.xml XPath class reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']"
    [global::Android.Runtime.Register("com/pridalin/android/cardstackview/internal/CardContainerView", DoNotGenerateAcw = true)]
    public class CardContainerView : global::Android.Widget.FrameLayout
    {
        /// <summary>
        /// Binds the Java class name to this managed type. Every call below looks up its Java
        /// method ID in this table by its id string, so an id that matches no Java method fails
        /// only when that call runs, not at build time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/pridalin/android/cardstackview/internal/CardContainerView", typeof(CardContainerView));

        /// <summary>
        /// Raw JNI handle of the Java class, held by the peer-member table. Callers only read it
        /// and must not delete it, because every later lookup depends on it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type this binding
        /// stands for. The runtime compares them with the instance's actual type, so when a C#
        /// subclass overrides a member and calls base, the call goes non-virtually to this class's
        /// Java method instead of looping back into the override.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, such as one returned from
        /// a Java call. The transfer value says whether this wrapper takes over the given JNI
        /// reference or leaves it with the caller.
        /// </summary>
        protected CardContainerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/constructor[@name='CardContainerView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe CardContainerView(global::Android.Content.Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when the Java object was created first and this constructor
            // runs only to attach the managed peer to it. Returning here avoids creating a second
            // Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // There is one slot per Java constructor parameter. The array is allocated on this
                // frame's stack, so it stays valid through both create calls below and needs no
                // cleanup.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null context is not rejected here; it is sent to Java as a null reference,
                // IntPtr.Zero.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // Passing GetType() rather than this class lets a C# subclass get its own Java
                // wrapper class allocated, so Java-side calls to overridden members reach the
                // subclass. The signature string selects the Java constructor overload.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", GetType(), __args);
                // The peer takes over the local reference returned by the allocation. This has to
                // happen before FinishCreateInstance, which receives this peer and needs its
                // handle to complete construction.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction with the same signature and arguments used to start it.
                // The two strings must match, or a different overload would be involved.
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
            }
            finally
            {
                // Keeps the context wrapper reachable until Java has finished with the raw handle
                // taken from it. Without this, the collector could finalize the wrapper while the
                // native call is still using that reference.
                global::System.GC.KeepAlive(context);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/constructor[@name='CardContainerView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe CardContainerView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Uses the same attach-or-create flow as the one-argument constructor, with attrs as
            // the second Java argument.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // A null attrs crosses to Java as a null reference, exactly like a null context.
                __args[1] = new JniArgumentValue((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object)attrs).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(context);
                // Both reference arguments must stay reachable until the Java constructor has
                // returned.
                global::System.GC.KeepAlive(attrs);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/constructor[@name='CardContainerView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe CardContainerView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Uses the same attach-or-create flow, with a third, integer Java parameter.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object)attrs).Handle);
                // defStyleAttr is a plain int copied by value, so unlike context and attrs it
                // needs no KeepAlive below.
                __args[2] = new JniArgumentValue(defStyleAttr);
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(attrs);
            }
        }

        /// <summary>
        /// Cached delegate through which Java reaches ContentContainer on a C# subclass. Keeping it
        /// in a static field means it is built once and stays reachable for as long as native code
        /// may call it.
        /// </summary>
        static Delegate cb_getContentContainer;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on the getter below. The runtime asks for it when
        /// registering native methods for a subclass's Java wrapper, and after the first request
        /// the null check returns the cached delegate.
        /// </summary>
        static Delegate GetGetContentContainerHandler()
        {
            if (cb_getContentContainer == null)
                cb_getContentContainer = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetContentContainer);
            return cb_getContentContainer;
        }

        /// <summary>
        /// Runs when Java calls getContentContainer on a C# subclass. It finds the managed peer
        /// without taking over Java's reference to it and reads the virtual property so an override
        /// runs. It then returns a new local reference, which Java owns from then on.
        /// </summary>
        static IntPtr n_GetContentContainer(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ContentContainer);
        }
#pragma warning restore 0169

        /// <summary>
        /// Asks the Java view on every read; nothing is cached on the managed side. The runtime
        /// reuses an existing wrapper for the same Java object where one is registered.
        /// </summary>
        public virtual unsafe global::Android.Views.ViewGroup ContentContainer
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='getContentContainer' and count(parameter)=0]"
            [global::Android.Runtime.Register("getContentContainer", "()Landroid/view/ViewGroup;", "GetGetContentContainerHandler")]
            get
            {
                // This is the lookup key: the Java method name, a dot, then the JNI signature.
                // Here ()Landroid/view/ViewGroup; means no parameters and a ViewGroup result.
                const string __id = "getContentContainer.()Landroid/view/ViewGroup;";

                // The call takes no arguments, hence null. The result is a local reference that
                // the next line takes over.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef makes GetObject release that local reference after wrapping it.
                // A null Java result comes back as null.
                return global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Uses the same cached-delegate pattern as cb_getContentContainer, for
        /// getOverlayContainer.
        /// </summary>
        static Delegate cb_getOverlayContainer;
#pragma warning disable 0169
        static Delegate GetGetOverlayContainerHandler()
        {
            if (cb_getOverlayContainer == null)
                cb_getOverlayContainer = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetOverlayContainer);
            return cb_getOverlayContainer;
        }

        /// <summary>
        /// Bridge from Java to a C# override of OverlayContainer. The returned local reference
        /// passes to Java.
        /// </summary>
        static IntPtr n_GetOverlayContainer(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OverlayContainer);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the overlay container from the Java view on every access and wraps it the same way
        /// as ContentContainer.
        /// </summary>
        public virtual unsafe global::Android.Views.ViewGroup OverlayContainer
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='getOverlayContainer' and count(parameter)=0]"
            [global::Android.Runtime.Register("getOverlayContainer", "()Landroid/view/ViewGroup;", "GetGetOverlayContainerHandler")]
            get
            {
                const string __id = "getOverlayContainer.()Landroid/view/ViewGroup;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached once, so repeated registrations reuse one delegate for getPercentX.
        /// </summary>
        static Delegate cb_getPercentX;
#pragma warning disable 0169
        static Delegate GetGetPercentXHandler()
        {
            if (cb_getPercentX == null)
                cb_getPercentX = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_F)n_GetPercentX);
            return cb_getPercentX;
        }

        /// <summary>
        /// Float results need no reference handling. The override's value goes back to Java
        /// directly as a JNI float.
        /// </summary>
        static float n_GetPercentX(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PercentX;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read fresh from the Java view on each access. Its scale and range are whatever the Java
        /// side computes; nothing here clamps or converts it.
        /// </summary>
        public virtual unsafe float PercentX
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='getPercentX' and count(parameter)=0]"
            [global::Android.Runtime.Register("getPercentX", "()F", "GetGetPercentXHandler")]
            get
            {
                // In ()F, the empty parentheses mean no arguments and F means a Java float, which
                // is why InvokeVirtualSingleMethod is used below.
                const string __id = "getPercentX.()F";

                var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod(__id, this, null);
                return __rm;
            }
        }

        static Delegate cb_getPercentY;
#pragma warning disable 0169
        static Delegate GetGetPercentYHandler()
        {
            if (cb_getPercentY == null)
                cb_getPercentY = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_F)n_GetPercentY);
            return cb_getPercentY;
        }

        /// <summary>
        /// Bridge so Java's getPercentY reaches a C# override; the float passes straight back.
        /// </summary>
        static float n_GetPercentY(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PercentY;
        }
#pragma warning restore 0169

        /// <summary>
        /// Y counterpart of PercentX, with the same lookup and no managed-side caching.
        /// </summary>
        public virtual unsafe float PercentY
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='getPercentY' and count(parameter)=0]"
            [global::Android.Runtime.Register("getPercentY", "()F", "GetGetPercentYHandler")]
            get
            {
                const string __id = "getPercentY.()F";

                var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod(__id, this, null);
                return __rm;
            }
        }

        static Delegate cb_getShadowContainer;
#pragma warning disable 0169
        static Delegate GetGetShadowContainerHandler()
        {
            if (cb_getShadowContainer == null)
                cb_getShadowContainer = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetShadowContainer);
            return cb_getShadowContainer;
        }

        /// <summary>
        /// Bridge from Java to a C# override of ShadowContainer; a new local reference is returned
        /// for Java to own.
        /// </summary>
        static IntPtr n_GetShadowContainer(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShadowContainer);
        }
#pragma warning restore 0169

        /// <summary>
        /// Third child container of the Java view, fetched and wrapped the same way as
        /// ContentContainer and OverlayContainer, and never cached.
        /// </summary>
        public virtual unsafe global::Android.Views.ViewGroup ShadowContainer
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='getShadowContainer' and count(parameter)=0]"
            [global::Android.Runtime.Register("getShadowContainer", "()Landroid/view/ViewGroup;", "GetGetShadowContainerHandler")]
            get
            {
                const string __id = "getShadowContainer.()Landroid/view/ViewGroup;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getViewOriginX;
#pragma warning disable 0169
        static Delegate GetGetViewOriginXHandler()
        {
            if (cb_getViewOriginX == null)
                cb_getViewOriginX = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_F)n_GetViewOriginX);
            return cb_getViewOriginX;
        }

        /// <summary>
        /// Bridge for a C# override of ViewOriginX; the float result is returned to Java as is.
        /// </summary>
        static float n_GetViewOriginX(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ViewOriginX;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read from Java on every access and returned as the Java float without conversion.
        /// </summary>
        public virtual unsafe float ViewOriginX
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='getViewOriginX' and count(parameter)=0]"
            [global::Android.Runtime.Register("getViewOriginX", "()F", "GetGetViewOriginXHandler")]
            get
            {
                const string __id = "getViewOriginX.()F";

                var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod(__id, this, null);
                return __rm;
            }
        }

        static Delegate cb_getViewOriginY;
#pragma warning disable 0169
        static Delegate GetGetViewOriginYHandler()
        {
            if (cb_getViewOriginY == null)
                cb_getViewOriginY = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_F)n_GetViewOriginY);
            return cb_getViewOriginY;
        }

        /// <summary>
        /// Bridge for a C# override of ViewOriginY.
        /// </summary>
        static float n_GetViewOriginY(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ViewOriginY;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read fresh on every access, like ViewOriginX.
        /// </summary>
        public virtual unsafe float ViewOriginY
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='getViewOriginY' and count(parameter)=0]"
            [global::Android.Runtime.Register("getViewOriginY", "()F", "GetGetViewOriginYHandler")]
            get
            {
                const string __id = "getViewOriginY.()F";

                var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod(__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Delegate for Java's reset callback, built on first request and kept alive in this static
        /// field.
        /// </summary>
        static Delegate cb_reset;
#pragma warning disable 0169
        static Delegate GetResetHandler()
        {
            if (cb_reset == null)
                cb_reset = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Reset);
            return cb_reset;
        }

        /// <summary>
        /// Lets a Java call to reset run a C# override of Reset, after looking up the peer without
        /// taking over Java's reference.
        /// </summary>
        static void n_Reset(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Reset();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='reset' and count(parameter)=0]"
        [global::Android.Runtime.Register("reset", "()V", "GetResetHandler")]
        public virtual unsafe void Reset()
        {
            // ()V means no parameters and no result, so the call passes null for the argument
            // pointer.
            const string __id = "reset.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate cb_setCardStackOption_Lcom_pridalin_android_cardstackview_internal_CardStackOption_;
#pragma warning disable 0169
        static Delegate GetSetCardStackOption_Lcom_pridalin_android_cardstackview_internal_CardStackOption_Handler()
        {
            if (cb_setCardStackOption_Lcom_pridalin_android_cardstackview_internal_CardStackOption_ == null)
                cb_setCardStackOption_Lcom_pridalin_android_cardstackview_internal_CardStackOption_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetCardStackOption_Lcom_pridalin_android_cardstackview_internal_CardStackOption_);
            return cb_setCardStackOption_Lcom_pridalin_android_cardstackview_internal_CardStackOption_;
        }

        /// <summary>
        /// Bridge for a C# override of SetCardStackOption. Both the view and the option are wrapped
        /// without taking over Java's references, since Java still owns them for this call.
        /// </summary>
        static void n_SetCardStackOption_Lcom_pridalin_android_cardstackview_internal_CardStackOption_(IntPtr jnienv, IntPtr native__this, IntPtr native_option)
        {
            var __this = Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null native_option becomes a null option, which reaches the override unchanged.
            var option = Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardStackOption>(native_option, JniHandleOwnership.DoNotTransfer);
            __this.SetCardStackOption(option);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='setCardStackOption' and count(parameter)=1 and parameter[1][@type='com.pridalin.android.cardstackview.internal.CardStackOption']]"
        [global::Android.Runtime.Register("setCardStackOption", "(Lcom/pridalin/android/cardstackview/internal/CardStackOption;)V", "GetSetCardStackOption_Lcom_pridalin_android_cardstackview_internal_CardStackOption_Handler")]
        public virtual unsafe void SetCardStackOption(Com.Pridalin.Android.CardStackView.Internal.CardStackOption option)
        {
            // In this signature, the L...; form names the option's Java class as the single
            // parameter.
            const string __id = "setCardStackOption.(Lcom/pridalin/android/cardstackview/internal/CardStackOption;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null option is forwarded to Java as null rather than rejected on the managed
                // side.
                __args[0] = new JniArgumentValue((option == null) ? IntPtr.Zero : ((global::Java.Lang.Object)option).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the option's wrapper alive until Java has returned, because only its raw
                // handle was passed.
                global::System.GC.KeepAlive(option);
            }
        }

        /// <summary>
        /// Delegate for Java's setContainerEventListener callback. Java has one listener slot, and
        /// both direct calls and the four events below go through this setter.
        /// </summary>
        static Delegate cb_setContainerEventListener_Lcom_pridalin_android_cardstackview_internal_CardContainerView_ContainerEventListener_;
#pragma warning disable 0169
        static Delegate GetSetContainerEventListener_Lcom_pridalin_android_cardstackview_internal_CardContainerView_ContainerEventListener_Handler()
        {
            if (cb_setContainerEventListener_Lcom_pridalin_android_cardstackview_internal_CardContainerView_ContainerEventListener_ == null)
                cb_setContainerEventListener_Lcom_pridalin_android_cardstackview_internal_CardContainerView_ContainerEventListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetContainerEventListener_Lcom_pridalin_android_cardstackview_internal_CardContainerView_ContainerEventListener_);
            return cb_setContainerEventListener_Lcom_pridalin_android_cardstackview_internal_CardContainerView_ContainerEventListener_;
        }

        /// <summary>
        /// Runs when a C# subclass overrides SetContainerEventListener. A listener written in Java
        /// arrives wrapped in IContainerEventListenerInvoker, while a managed listener arrives as
        /// its own peer.
        /// </summary>
        static void n_SetContainerEventListener_Lcom_pridalin_android_cardstackview_internal_CardContainerView_ContainerEventListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetContainerEventListener(listener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='setContainerEventListener' and count(parameter)=1 and parameter[1][@type='com.pridalin.android.cardstackview.internal.CardContainerView.ContainerEventListener']]"
        [global::Android.Runtime.Register("setContainerEventListener", "(Lcom/pridalin/android/cardstackview/internal/CardContainerView$ContainerEventListener;)V", "GetSetContainerEventListener_Lcom_pridalin_android_cardstackview_internal_CardContainerView_ContainerEventListener_Handler")]
        public virtual unsafe void SetContainerEventListener(Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener listener)
        {
            // The $ in the signature marks ContainerEventListener as a type nested in the Java
            // view class.
            const string __id = "setContainerEventListener.(Lcom/pridalin/android/cardstackview/internal/CardContainerView$ContainerEventListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Passing null clears the listener; the events' remove path does this once no
                // handlers remain.
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the listener wrapper alive until the Java call has returned.
                global::System.GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// Weak reference to the single implementor that serves all four events. It is weak so this
        /// field alone does not keep the implementor alive. When it is empty or its target has been
        /// collected, the next subscription creates and installs a fresh implementor.
        /// </summary>
        WeakReference weak_implementor_SetContainerEventListener;

        /// <summary>
        /// Each event stores its handler on the shared implementor instead of setting a listener of
        /// its own, because the Java view holds a single ContainerEventListener.
        /// </summary>
        public event global::System.EventHandler ContainerClicked
        {
            add
            {
                // Reuses the live implementor if there is one. Otherwise it creates one with
                // __CreateIContainerEventListenerImplementor and hands it to
                // SetContainerEventListener, then adds the handler to the implementor's field.
                global::Java.Interop.EventHelper.AddEventHandler<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener, Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor>(
                        ref weak_implementor_SetContainerEventListener,
                        __CreateIContainerEventListenerImplementor,
                        SetContainerEventListener,
                        __h => __h.OnContainerClickedHandler += value);
            }

            remove
            {
                // Removes the handler, then asks __IsEmpty whether any of the four events still
                // has handlers. If none remain, it calls SetContainerEventListener(null) and
                // forgets the implementor. For example, with ContainerClicked and ContainerSwiped
                // subscribed, removing ContainerClicked leaves the listener attached.
                global::Java.Interop.EventHelper.RemoveEventHandler<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener, Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor>(
                        ref weak_implementor_SetContainerEventListener,
                        Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor.__IsEmpty,
                        __v => SetContainerEventListener(null),
                        __h => __h.OnContainerClickedHandler -= value);
            }
        }

        /// <summary>
        /// Handlers receive the two percentages that Java passed to onContainerDragging, wrapped in
        /// ContainerDraggingEventArgs.
        /// </summary>
        public event global::System.EventHandler<global::Com.Pridalin.Android.CardStackView.Internal.CardContainerView.ContainerDraggingEventArgs> ContainerDragging
        {
            add
            {
                // Shares the implementor and install step with ContainerClicked; only the handler
                // field written differs.
                global::Java.Interop.EventHelper.AddEventHandler<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener, Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor>(
                        ref weak_implementor_SetContainerEventListener,
                        __CreateIContainerEventListenerImplementor,
                        SetContainerEventListener,
                        __h => __h.OnContainerDraggingHandler += value);
            }

            remove
            {
                // Detaches the Java listener only when this removal leaves all four handler fields
                // empty.
                global::Java.Interop.EventHelper.RemoveEventHandler<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener, Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor>(
                        ref weak_implementor_SetContainerEventListener,
                        Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor.__IsEmpty,
                        __v => SetContainerEventListener(null),
                        __h => __h.OnContainerDraggingHandler -= value);
            }
        }

        /// <summary>
        /// Raised with an empty EventArgs when Java calls onContainerMovedToOrigin; it shares the
        /// implementor with the other three events.
        /// </summary>
        public event global::System.EventHandler ContainerMovedToOrigin
        {
            add
            {
                global::Java.Interop.EventHelper.AddEventHandler<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener, Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor>(
                        ref weak_implementor_SetContainerEventListener,
                        __CreateIContainerEventListenerImplementor,
                        SetContainerEventListener,
                        __h => __h.OnContainerMovedToOriginHandler += value);
            }

            remove
            {
                // Has the same last-handler rule as the other remove paths.
                global::Java.Interop.EventHelper.RemoveEventHandler<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener, Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor>(
                        ref weak_implementor_SetContainerEventListener,
                        Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor.__IsEmpty,
                        __v => SetContainerEventListener(null),
                        __h => __h.OnContainerMovedToOriginHandler -= value);
            }
        }

        /// <summary>
        /// Carries the Point and SwipeDirection from Java's onContainerSwiped; either one is null
        /// if Java passed null.
        /// </summary>
        public event global::System.EventHandler<global::Com.Pridalin.Android.CardStackView.Internal.CardContainerView.ContainerSwipedEventArgs> ContainerSwiped
        {
            add
            {
                global::Java.Interop.EventHelper.AddEventHandler<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener, Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor>(
                        ref weak_implementor_SetContainerEventListener,
                        __CreateIContainerEventListenerImplementor,
                        SetContainerEventListener,
                        __h => __h.OnContainerSwipedHandler += value);
            }

            remove
            {
                // Has the same last-handler rule as the other remove paths.
                global::Java.Interop.EventHelper.RemoveEventHandler<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener, Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor>(
                        ref weak_implementor_SetContainerEventListener,
                        Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor.__IsEmpty,
                        __v => SetContainerEventListener(null),
                        __h => __h.OnContainerSwipedHandler -= value);
            }
        }

        /// <summary>
        /// Factory handed to AddEventHandler. Passing this makes the view the sender of every event
        /// the implementor raises.
        /// </summary>
        Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListenerImplementor __CreateIContainerEventListenerImplementor()
        {
            return new IContainerEventListenerImplementor(this);
        }

        /// <summary>
        /// Delegate for Java's setDraggable callback, created on first request.
        /// </summary>
        static Delegate cb_setDraggable_Z;
#pragma warning disable 0169
        static Delegate GetSetDraggable_ZHandler()
        {
            if (cb_setDraggable_Z == null)
                cb_setDraggable_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetDraggable_Z);
            return cb_setDraggable_Z;
        }

        /// <summary>
        /// Java delivers the flag as a JNI boolean, which arrives here as bool. It is forwarded to
        /// the virtual method so an override sees it.
        /// </summary>
        static void n_SetDraggable_Z(IntPtr jnienv, IntPtr native__this, bool isDraggable)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetDraggable(isDraggable);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='setDraggable' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("setDraggable", "(Z)V", "GetSetDraggable_ZHandler")]
        public virtual unsafe void SetDraggable(bool isDraggable)
        {
            // (Z)V means one Java boolean parameter and no result.
            const string __id = "setDraggable.(Z)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The bool is packed as a JNI boolean for the single parameter slot.
            __args[0] = new JniArgumentValue(isDraggable);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate cb_setOverlay_IIII;
#pragma warning disable 0169
        static Delegate GetSetOverlay_IIIIHandler()
        {
            if (cb_setOverlay_IIII == null)
                cb_setOverlay_IIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIII_V)n_SetOverlay_IIII);
            return cb_setOverlay_IIII;
        }

        /// <summary>
        /// The parameter order is left, right, bottom, top. It is kept identical across this
        /// callback, the C# method and the Java signature.
        /// </summary>
        static void n_SetOverlay_IIII(IntPtr jnienv, IntPtr native__this, int left, int right, int bottom, int top)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetOverlay(left, right, bottom, top);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='setOverlay' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [global::Android.Runtime.Register("setOverlay", "(IIII)V", "GetSetOverlay_IIIIHandler")]
        public virtual unsafe void SetOverlay(int left, int right, int bottom, int top)
        {
            // (IIII)V means four Java int parameters, matched by position only.
            const string __id = "setOverlay.(IIII)V";

            // The arguments are positional: SetOverlay(1, 2, 3, 4) sends left=1, right=2,
            // bottom=3, top=4 as the four ints, so reordering the slots below would swap values on
            // the Java side.
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(left);
            __args[1] = new JniArgumentValue(right);
            __args[2] = new JniArgumentValue(bottom);
            __args[3] = new JniArgumentValue(top);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate cb_setOverlayAlpha_F;
#pragma warning disable 0169
        static Delegate GetSetOverlayAlpha_FHandler()
        {
            if (cb_setOverlayAlpha_F == null)
                cb_setOverlayAlpha_F = JNINativeWrapper.CreateDelegate((_JniMarshal_PPF_V)n_SetOverlayAlpha_F);
            return cb_setOverlayAlpha_F;
        }

        /// <summary>
        /// Bridge so Java's setOverlayAlpha reaches a C# override with the float unchanged.
        /// </summary>
        static void n_SetOverlayAlpha_F(IntPtr jnienv, IntPtr native__this, float alpha)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetOverlayAlpha(alpha);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='setOverlayAlpha' and count(parameter)=1 and parameter[1][@type='float']]"
        [global::Android.Runtime.Register("setOverlayAlpha", "(F)V", "GetSetOverlayAlpha_FHandler")]
        public virtual unsafe void SetOverlayAlpha(float alpha)
        {
            // (F)V means one Java float parameter.
            const string __id = "setOverlayAlpha.(F)V";

            // The alpha is passed through as given; no range is enforced on the managed side.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(alpha);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate cb_setShadowAlpha_F;
#pragma warning disable 0169
        static Delegate GetSetShadowAlpha_FHandler()
        {
            if (cb_setShadowAlpha_F == null)
                cb_setShadowAlpha_F = JNINativeWrapper.CreateDelegate((_JniMarshal_PPF_V)n_SetShadowAlpha_F);
            return cb_setShadowAlpha_F;
        }

        /// <summary>
        /// Bridge so Java's setShadowAlpha reaches a C# override.
        /// </summary>
        static void n_SetShadowAlpha_F(IntPtr jnienv, IntPtr native__this, float alpha)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetShadowAlpha(alpha);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='setShadowAlpha' and count(parameter)=1 and parameter[1][@type='float']]"
        [global::Android.Runtime.Register("setShadowAlpha", "(F)V", "GetSetShadowAlpha_FHandler")]
        public virtual unsafe void SetShadowAlpha(float alpha)
        {
            // Same (F)V shape as SetOverlayAlpha, for a separate Java method.
            const string __id = "setShadowAlpha.(F)V";

            // The value goes to Java unchanged, with no clamping here.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(alpha);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate cb_setShadowOverlay_I;
#pragma warning disable 0169
        static Delegate GetSetShadowOverlay_IHandler()
        {
            if (cb_setShadowOverlay_I == null)
                cb_setShadowOverlay_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetShadowOverlay_I);
            return cb_setShadowOverlay_I;
        }

        /// <summary>
        /// Bridge so Java's setShadowOverlay reaches a C# override with the int unchanged.
        /// </summary>
        static void n_SetShadowOverlay_I(IntPtr jnienv, IntPtr native__this, int shadow)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetShadowOverlay(shadow);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='setShadowOverlay' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("setShadowOverlay", "(I)V", "GetSetShadowOverlay_IHandler")]
        public virtual unsafe void SetShadowOverlay(int shadow)
        {
            // (I)V means one Java int parameter.
            const string __id = "setShadowOverlay.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(shadow);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate cb_showBottomOverlay;
#pragma warning disable 0169
        static Delegate GetShowBottomOverlayHandler()
        {
            if (cb_showBottomOverlay == null)
                cb_showBottomOverlay = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ShowBottomOverlay);
            return cb_showBottomOverlay;
        }

        /// <summary>
        /// Bridge so Java's showBottomOverlay call reaches a C# override.
        /// </summary>
        static void n_ShowBottomOverlay(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowBottomOverlay();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='showBottomOverlay' and count(parameter)=0]"
        [global::Android.Runtime.Register("showBottomOverlay", "()V", "GetShowBottomOverlayHandler")]
        public virtual unsafe void ShowBottomOverlay()
        {
            const string __id = "showBottomOverlay.()V";

            // There are no arguments, so the argument pointer is null.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate cb_showLeftOverlay;
#pragma warning disable 0169
        static Delegate GetShowLeftOverlayHandler()
        {
            if (cb_showLeftOverlay == null)
                cb_showLeftOverlay = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ShowLeftOverlay);
            return cb_showLeftOverlay;
        }

        /// <summary>
        /// Bridge so Java's showLeftOverlay call reaches a C# override.
        /// </summary>
        static void n_ShowLeftOverlay(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowLeftOverlay();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='showLeftOverlay' and count(parameter)=0]"
        [global::Android.Runtime.Register("showLeftOverlay", "()V", "GetShowLeftOverlayHandler")]
        public virtual unsafe void ShowLeftOverlay()
        {
            const string __id = "showLeftOverlay.()V";

            // There are no arguments, so the argument pointer is null.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate cb_showRightOverlay;
#pragma warning disable 0169
        static Delegate GetShowRightOverlayHandler()
        {
            if (cb_showRightOverlay == null)
                cb_showRightOverlay = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ShowRightOverlay);
            return cb_showRightOverlay;
        }

        /// <summary>
        /// Bridge so Java's showRightOverlay call reaches a C# override.
        /// </summary>
        static void n_ShowRightOverlay(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowRightOverlay();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='showRightOverlay' and count(parameter)=0]"
        [global::Android.Runtime.Register("showRightOverlay", "()V", "GetShowRightOverlayHandler")]
        public virtual unsafe void ShowRightOverlay()
        {
            const string __id = "showRightOverlay.()V";

            // There are no arguments, so the argument pointer is null.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate cb_showShadowOverlay;
#pragma warning disable 0169
        static Delegate GetShowShadowOverlayHandler()
        {
            if (cb_showShadowOverlay == null)
                cb_showShadowOverlay = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ShowShadowOverlay);
            return cb_showShadowOverlay;
        }

        /// <summary>
        /// Bridge so Java's showShadowOverlay call reaches a C# override.
        /// </summary>
        static void n_ShowShadowOverlay(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowShadowOverlay();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='showShadowOverlay' and count(parameter)=0]"
        [global::Android.Runtime.Register("showShadowOverlay", "()V", "GetShowShadowOverlayHandler")]
        public virtual unsafe void ShowShadowOverlay()
        {
            const string __id = "showShadowOverlay.()V";

            // There are no arguments, so the argument pointer is null.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate cb_showTopOverlay;
#pragma warning disable 0169
        static Delegate GetShowTopOverlayHandler()
        {
            if (cb_showTopOverlay == null)
                cb_showTopOverlay = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ShowTopOverlay);
            return cb_showTopOverlay;
        }

        /// <summary>
        /// Bridge so Java's showTopOverlay call reaches a C# override.
        /// </summary>
        static void n_ShowTopOverlay(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowTopOverlay();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/method[@name='showTopOverlay' and count(parameter)=0]"
        [global::Android.Runtime.Register("showTopOverlay", "()V", "GetShowTopOverlayHandler")]
        public virtual unsafe void ShowTopOverlay()
        {
            const string __id = "showTopOverlay.()V";

            // There are no arguments, so the argument pointer is null.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Immutable carrier for onContainerDragging's two floats. The values are stored exactly as
        /// Java sent them, with no clamping.
        /// </summary>
        public class ContainerDraggingEventArgs : global::System.EventArgs
        {

            public ContainerDraggingEventArgs(float percentX, float percentY)
            {
                this.percentX = percentX;
                this.percentY = percentY;
            }

            float percentX;
            public float PercentX
            {
                get { return percentX; }
            }

            float percentY;
            public float PercentY
            {
                get { return percentY; }
            }
        }

        /// <summary>
        /// Immutable carrier for onContainerSwiped's arguments. It holds the given references
        /// without copying them, and either may be null.
        /// </summary>
        public class ContainerSwipedEventArgs : global::System.EventArgs
        {

            public ContainerSwipedEventArgs(global::Android.Graphics.Point point, Com.Pridalin.Android.CardStackView.SwipeDirection direction)
            {
                this.point = point;
                this.direction = direction;
            }

            global::Android.Graphics.Point point;
            public global::Android.Graphics.Point Point
            {
                get { return point; }
            }

            Com.Pridalin.Android.CardStackView.SwipeDirection direction;
            public Com.Pridalin.Android.CardStackView.SwipeDirection Direction
            {
                get { return direction; }
            }
        }

        /// <summary>
        /// Managed object backed by its own Java class. Java holds it as the view's listener and
        /// calls its four methods, and each method raises the handler stored for the matching
        /// event.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/pridalin/android/cardstackview/internal/CardContainerView_ContainerEventListenerImplementor")]
        internal sealed class IContainerEventListenerImplementor : global::Java.Lang.Object, IContainerEventListener
        {

            /// <summary>
            /// The CardContainerView that created this implementor. It is passed as sender to every
            /// handler, so subscribers see the view and not the implementor, and nothing reassigns
            /// it afterwards.
            /// </summary>
            object sender;

            /// <summary>
            /// Allocates the backing Java object with its no-argument constructor during base
            /// construction; this peer takes over the returned local reference.
            /// </summary>
            public IContainerEventListenerImplementor(object sender) :
                base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/pridalin/android/cardstackview/internal/CardContainerView_ContainerEventListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                // Runs after the base constructor has set Handle, which FinishCreateInstance needs
                // in order to finish the Java object.
                global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
                this.sender = sender;
            }

#pragma warning disable 0169

            /// <summary>
            /// Public multicast delegate, written by the events' add and remove lambdas; null means
            /// ContainerClicked has no subscriber.
            /// </summary>
            public System.EventHandler OnContainerClickedHandler;
            public void OnContainerClicked()
            {
                // Handlers are skipped when none are subscribed, and each raise builds a new
                // EventArgs.
                if (OnContainerClickedHandler != null)
                    OnContainerClickedHandler(this.sender, new EventArgs());
            }
#pragma warning disable 0169

            /// <summary>
            /// Stays null until a ContainerDragging handler is added, and becomes null again when
            /// the last one is removed.
            /// </summary>
            public System.EventHandler<CardContainerView.ContainerDraggingEventArgs> OnContainerDraggingHandler;
            /// <summary>
            /// For example, Java calling onContainerDragging(0.25f, -0.5f) raises ContainerDragging
            /// with PercentX 0.25 and PercentY -0.5.
            /// </summary>
            public void OnContainerDragging(float percentX, float percentY)
            {
                if (OnContainerDraggingHandler != null)
                    OnContainerDraggingHandler(this.sender, new Com.Pridalin.Android.CardStackView.Internal.CardContainerView.ContainerDraggingEventArgs(percentX, percentY));
            }
#pragma warning disable 0169

            /// <summary>
            /// Backs ContainerMovedToOrigin; it is checked by __IsEmpty like the other three
            /// fields.
            /// </summary>
            public System.EventHandler OnContainerMovedToOriginHandler;
            public void OnContainerMovedToOrigin()
            {
                if (OnContainerMovedToOriginHandler != null)
                    OnContainerMovedToOriginHandler(this.sender, new EventArgs());
            }
#pragma warning restore 0169

#pragma warning disable 0169

            /// <summary>
            /// Backs ContainerSwiped; null means no subscriber.
            /// </summary>
            public System.EventHandler<CardContainerView.ContainerSwipedEventArgs> OnContainerSwipedHandler;
            /// <summary>
            /// The point and direction are passed through as received, including null.
            /// </summary>
            public void OnContainerSwiped(global::Android.Graphics.Point point, Com.Pridalin.Android.CardStackView.SwipeDirection direction)
            {
                if (OnContainerSwipedHandler != null)
                    OnContainerSwipedHandler(this.sender, new Com.Pridalin.Android.CardStackView.Internal.CardContainerView.ContainerSwipedEventArgs(point, direction));
            }
#pragma warning restore 0169

            /// <summary>
            /// Returns true only when all four handler fields are null. For example, after the last
            /// ContainerDragging handler is removed while a ContainerSwiped handler remains, it
            /// returns false and the listener stays set.
            /// </summary>
            internal static bool __IsEmpty(IContainerEventListenerImplementor value)
            {
                return value.OnContainerClickedHandler == null && value.OnContainerDraggingHandler == null && value.OnContainerMovedToOriginHandler == null && value.OnContainerSwipedHandler == null;
            }
        }
#pragma warning restore 0169

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/interface[@name='CardContainerView.ContainerEventListener']"
        [global::Android.Runtime.Register("com/pridalin/android/cardstackview/internal/CardContainerView$ContainerEventListener", "", "Com.Pridalin.Android.CardStackView.Internal.CardContainerView/IContainerEventListenerInvoker")]

        public interface IContainerEventListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/interface[@name='CardContainerView.ContainerEventListener']/method[@name='onContainerClicked' and count(parameter)=0]"
            [global::Android.Runtime.Register("onContainerClicked", "()V", "GetOnContainerClickedHandler:Com.Pridalin.Android.CardStackView.Internal.CardContainerView/IContainerEventListenerInvoker, XamarinCardStackView")]
            void OnContainerClicked();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/interface[@name='CardContainerView.ContainerEventListener']/method[@name='onContainerDragging' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
            [global::Android.Runtime.Register("onContainerDragging", "(FF)V", "GetOnContainerDragging_FFHandler:Com.Pridalin.Android.CardStackView.Internal.CardContainerView/IContainerEventListenerInvoker, XamarinCardStackView")]
            void OnContainerDragging(float percentX, float percentY);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/interface[@name='CardContainerView.ContainerEventListener']/method[@name='onContainerMovedToOrigin' and count(parameter)=0]"
            [global::Android.Runtime.Register("onContainerMovedToOrigin", "()V", "GetOnContainerMovedToOriginHandler:Com.Pridalin.Android.CardStackView.Internal.CardContainerView/IContainerEventListenerInvoker, XamarinCardStackView")]
            void OnContainerMovedToOrigin();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview.internal']/class[@name='CardContainerView']/interface[@name='CardContainerView.ContainerEventListener']/method[@name='onContainerSwiped' and count(parameter)=2 and parameter[1][@type='android.graphics.Point'] and parameter[2][@type='com.pridalin.android.cardstackview.SwipeDirection']]"
            [global::Android.Runtime.Register("onContainerSwiped", "(Landroid/graphics/Point;Lcom/pridalin/android/cardstackview/SwipeDirection;)V", "GetOnContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_Handler:Com.Pridalin.Android.CardStackView.Internal.CardContainerView/IContainerEventListenerInvoker, XamarinCardStackView")]
            void OnContainerSwiped(global::Android.Graphics.Point point, Com.Pridalin.Android.CardStackView.SwipeDirection direction);
        }

        /// <summary>
        /// Wraps a ContainerEventListener written in Java so C# code can call it through the
        /// interface. The runtime creates one when a Java listener with no managed peer reaches
        /// managed code.
        /// </summary>
        [global::Android.Runtime.Register("com/pridalin/android/cardstackview/internal/CardContainerView$ContainerEventListener", DoNotGenerateAcw = true)]
        internal class IContainerEventListenerInvoker : global::Java.Lang.Object, IContainerEventListener
        {
            /// <summary>
            /// Peer table for the Java interface type, separate from the view's table above.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/pridalin/android/cardstackview/internal/CardContainerView$ContainerEventListener", typeof(IContainerEventListenerInvoker));

            /// <summary>
            /// Handle of the interface class; Validate checks incoming objects against it.
            /// </summary>
            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the instance field class_ref, the object's concrete class, rather than the
            /// interface class, because the method IDs below are looked up on that concrete class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's concrete class, created in the constructor
            /// and deleted in Dispose, and IntPtr.Zero once disposed. Inside this class the name
            /// hides the outer CardContainerView.class_ref.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Resolves a handle to the managed listener and reuses an existing peer where one is
            /// registered. The transfer value says whether the caller's reference is released.
            /// </summary>
            public static IContainerEventListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IContainerEventListener>(handle, transfer);
            }

            /// <summary>
            /// Runs inside the base-constructor call, so an object that does not implement the
            /// interface is rejected before any wrapper exists. The exception message names the
            /// object's actual Java class.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.pridalin.android.cardstackview.internal.CardContainerView.ContainerEventListener"));
                return handle;
            }

            /// <summary>
            /// Releases the class reference before base disposal. Zeroing the field makes a second
            /// Dispose call skip the delete.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Validate(handle) is evaluated before the base constructor takes the reference.
            /// </summary>
            public IContainerEventListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference, which is valid only in the current JNI
                // frame.
                var __c = JNIEnv.GetObjectClass(Handle);
                // Promoted to a global reference because the method lookups below use it on later
                // calls, after this frame has ended.
                this.class_ref = JNIEnv.NewGlobalRef(__c);
                // The local copy is released at once so it does not keep occupying a local
                // reference slot.
                JNIEnv.DeleteLocalRef(__c);
            }

#pragma warning disable 0169
            /// <summary>
            /// Delegate through which Java reaches OnContainerClicked on a managed implementor such
            /// as IContainerEventListenerImplementor. The interface's Register attribute names
            /// GetOnContainerClickedHandler on this class.
            /// </summary>
            static Delegate cb_onContainerClicked;
#pragma warning restore 0169
            /// <summary>
            /// Method ID cached per invoker; IntPtr.Zero means it has not been looked up yet.
            /// </summary>
            IntPtr id_onContainerClicked;

            static Delegate GetOnContainerClickedHandler()
            {
                if (cb_onContainerClicked == null)
                    cb_onContainerClicked = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnContainerClicked);
                return cb_onContainerClicked;
            }

            /// <summary>
            /// Entry point from Java into managed code: resolves the managed listener for
            /// native__this and calls its OnContainerClicked, which for the implementor raises
            /// ContainerClicked.
            /// </summary>
            static void n_OnContainerClicked(IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnContainerClicked();
            }

            /// <summary>
            /// The other direction, from managed code to Java: calls onContainerClicked on the
            /// wrapped Java listener.
            /// </summary>
            public void OnContainerClicked()
            {
                // Looked up on first use against the concrete class, then reused on later calls on
                // the same invoker.
                if (id_onContainerClicked == IntPtr.Zero)
                    id_onContainerClicked = JNIEnv.GetMethodID(class_ref, "onContainerClicked", "()V");
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onContainerClicked);
            }

#pragma warning disable 0169
            /// <summary>
            /// Delegate that Java uses for onContainerDragging on managed implementors, created on
            /// first request.
            /// </summary>
            static Delegate cb_onContainerDragging_FF;
#pragma warning restore 0169
            IntPtr id_onContainerDragging_FF;

            static Delegate GetOnContainerDragging_FFHandler()
            {
                if (cb_onContainerDragging_FF == null)
                    cb_onContainerDragging_FF = JNINativeWrapper.CreateDelegate((_JniMarshal_PPFF_V)n_OnContainerDragging_FF);
                return cb_onContainerDragging_FF;
            }

            /// <summary>
            /// Both floats are forwarded unchanged to the managed listener.
            /// </summary>
            static void n_OnContainerDragging_FF(IntPtr jnienv, IntPtr native__this, float percentX, float percentY)
            {
                var __this = Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnContainerDragging(percentX, percentY);
            }

            public unsafe void OnContainerDragging(float percentX, float percentY)
            {
                if (id_onContainerDragging_FF == IntPtr.Zero)
                    id_onContainerDragging_FF = JNIEnv.GetMethodID(class_ref, "onContainerDragging", "(FF)V");
                // The JValue slots are in Java parameter order: percentX first, percentY second.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(percentX);
                __args[1] = new JValue(percentY);
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onContainerDragging_FF, __args);
            }

#pragma warning disable 0169
            /// <summary>
            /// Delegate that Java uses for onContainerMovedToOrigin on managed implementors.
            /// </summary>
            static Delegate cb_onContainerMovedToOrigin;
#pragma warning restore 0169
            IntPtr id_onContainerMovedToOrigin;

            static Delegate GetOnContainerMovedToOriginHandler()
            {
                if (cb_onContainerMovedToOrigin == null)
                    cb_onContainerMovedToOrigin = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnContainerMovedToOrigin);
                return cb_onContainerMovedToOrigin;
            }

            static void n_OnContainerMovedToOrigin(IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnContainerMovedToOrigin();
            }

            public void OnContainerMovedToOrigin()
            {
                // The ID is resolved once per invoker, on the first call.
                if (id_onContainerMovedToOrigin == IntPtr.Zero)
                    id_onContainerMovedToOrigin = JNIEnv.GetMethodID(class_ref, "onContainerMovedToOrigin", "()V");
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onContainerMovedToOrigin);
            }

#pragma warning disable 0169
            /// <summary>
            /// Delegate that Java uses for onContainerSwiped on managed implementors.
            /// </summary>
            static Delegate cb_onContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_;
#pragma warning restore 0169
            IntPtr id_onContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_;

            static Delegate GetOnContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_Handler()
            {
                if (cb_onContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_ == null)
                    cb_onContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_);
                return cb_onContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_;
            }

            /// <summary>
            /// Bridge for onContainerSwiped into a managed listener.
            /// </summary>
            static void n_OnContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_(IntPtr jnienv, IntPtr native__this, IntPtr native_point, IntPtr native_direction)
            {
                var __this = Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.Internal.CardContainerView.IContainerEventListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Both object arguments are wrapped without taking over Java's references, and a
                // null handle gives null.
                var point = Java.Lang.Object.GetObject<global::Android.Graphics.Point>(native_point, JniHandleOwnership.DoNotTransfer);
                var direction = Java.Lang.Object.GetObject<Com.Pridalin.Android.CardStackView.SwipeDirection>(native_direction, JniHandleOwnership.DoNotTransfer);
                __this.OnContainerSwiped(point, direction);
            }

            public unsafe void OnContainerSwiped(global::Android.Graphics.Point point, global::Com.Pridalin.Android.CardStackView.SwipeDirection direction)
            {
                // The lookup uses the full signature, so the Point and SwipeDirection parameter
                // types must match the Java declaration.
                if (id_onContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_ == IntPtr.Zero)
                    id_onContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_ = JNIEnv.GetMethodID(class_ref, "onContainerSwiped", "(Landroid/graphics/Point;Lcom/pridalin/android/cardstackview/SwipeDirection;)V");
                JValue* __args = stackalloc JValue[2];
                // A null point or direction becomes a null Java argument instead of being
                // rejected.
                __args[0] = new JValue((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object)point).Handle);
                __args[1] = new JValue((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object)direction).Handle);
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onContainerSwiped_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_, __args);
            }

        }

    }
}
