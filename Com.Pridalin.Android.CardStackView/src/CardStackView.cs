/*
 * Exposes a Java card-stack view to managed code as a FrameLayout subclass, and passes every
 * member through JNI. All of them share one JniPeerMembers table for the Java class, and each call
 * names its Java method by a "name.signature" string. Each virtual member also has a static n_
 * callback and a handler getter that creates its delegate on first use, so Java can reach a
 * managed override of that member. The five card events share one listener object, held through a
 * weak reference. Adding the first handler creates that object and registers it with
 * SetCardEventListener; removing the last handler clears the Java listener with null.
 */
#nullable restore
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Pridalin.Android.CardStackView
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']"
    [global::Android.Runtime.Register ("com/pridalin/android/cardstackview/CardStackView", DoNotGenerateAcw=true)]
    public class CardStackView : global::Android.Widget.FrameLayout
    {
        /// <summary>
        /// One table, keyed by the Java class name, serves the whole class. Every InstanceMethods
        /// call below resolves its Java method from here, using the "name.signature" id string it
        /// passes.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/pridalin/android/cardstackview/CardStackView", typeof (CardStackView));

        /// <summary>
        /// Gives the JNI handle of the resolved Java class for code elsewhere in the assembly. It
        /// reads the same table as the instance members, so both always refer to one class.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared table, so the runtime and the Invoke* calls use the same method
        /// lookups for every instance of this class and its subclasses.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this names the Java class and managed type that stand for
        /// the bound class itself, so the runtime can tell a plain instance from a managed
        /// subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the managed type that the peer table was built for. For a subclass instance it
        /// differs from GetType(), which is how the runtime spots the subclass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java object. The transfer value
        /// says whether the new wrapper takes over the incoming reference or only borrows it; no
        /// Java object is created here.
        /// </summary>
        protected CardStackView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/constructor[@name='CardStackView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe CardStackView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The JNI constructor signature picks which Java constructor runs. It must match the
            // number and types of the entries in __args, or the lookup fails.
            const string __id = "(Landroid/content/Context;)V";

            // A nonzero handle means a Java object is already bound to this instance, for example
            // when the Java side built the object first. Creating a second one would leave two
            // Java peers for one wrapper.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // The argument array is stack memory that lasts only for this constructor body,
                // which is long enough because both create calls finish before it returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context is sent as a null JNI reference (IntPtr.Zero). What the Java
                // constructor then does with it is up to the Java side.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Passing the runtime type lets a managed subclass be created through its own Java
                // peer class rather than the base Java class. The returned reference is local to
                // the current JNI frame.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // The handle is bound before FinishCreateInstance, so that any call the Java
                // constructor makes back into overridden members finds this managed instance.
                // TransferLocalRef hands the local reference to the wrapper, so nothing here
                // deletes it.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction with the same signature and arguments, so both steps must
                // keep using the same __args.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Keeps the context wrapper reachable until the JNI calls return. Otherwise the GC
                // could collect it and release its Java reference while only its raw handle is on
                // the stack.
                global::System.GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/constructor[@name='CardStackView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe CardStackView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same two-step creation as the one-argument form, selected by the (Context,
            // AttributeSet) signature. This is the overload used when the view is inflated from
            // layout XML with attributes.
            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // attrs is an interface type, so it is cast to Java.Lang.Object to reach its
                // handle. An implementation that does not derive from Java.Lang.Object would make
                // this cast throw InvalidCastException.
                __args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (context);
                // Both reference arguments are kept alive through the call, because each was
                // passed only as a raw handle.
                global::System.GC.KeepAlive (attrs);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/constructor[@name='CardStackView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe CardStackView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The three-argument signature adds an int for defStyle. The Java constructor is
            // selected purely by this string, so the parameter order here must match it.
            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
                // defStyle travels by value as a JNI int. Since no managed object backs it, it
                // needs no KeepAlive in the finally block.
                __args [2] = new JniArgumentValue (defStyle);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (context);
                // Only the two reference arguments need to stay alive; the int needs nothing.
                global::System.GC.KeepAlive (attrs);
            }
        }

        /// <summary>
        /// Holds the delegate for n_GetBottomView after the handler getter first builds it, so
        /// every later registration reuses the same delegate.
        /// </summary>
        private static Delegate? cb_getBottomView;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on the BottomView getter names this method. The runtime calls it
        /// when it binds native methods for a managed subclass that overrides BottomView.
        /// </summary>
        private static Delegate GetGetBottomViewHandler ()
        {
            // Builds the delegate only on the first request. JNINativeWrapper.CreateDelegate wraps
            // n_GetBottomView in a form that Java can call as a native method.
            if (cb_getBottomView == null)
                cb_getBottomView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBottomView);
            return cb_getBottomView;
        }

        /// <summary>
        /// Java enters here when getBottomView is called on a managed subclass instance.
        /// DoNotTransfer is used because the JNI frame owns native__this, so the lookup must not
        /// delete that reference.
        /// </summary>
        private static IntPtr n_GetBottomView (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reading the virtual property runs any managed override. ToLocalJniHandle returns a
            // new local reference for Java to receive as the result, and IntPtr.Zero when the view
            // is null.
            return JNIEnv.ToLocalJniHandle (__this.BottomView);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='getBottomView' and count(parameter)=0]"
        public unsafe virtual global::Com.Pridalin.Android.CardStackView.Internal.CardContainerView BottomView {
            // Links the getter to the Java method getBottomView, its JNI signature and
            // GetGetBottomViewHandler. That link is how an override becomes reachable from Java.
            [Register ("getBottomView", "()Lcom/pridalin/android/cardstackview/internal/CardContainerView;", "GetGetBottomViewHandler")]
            get {
                // The id has the form "name.signature". InvokeVirtualObjectMethod finds the Java
                // method through this string, so it must match the Java declaration exactly.
                const string __id = "getBottomView.()Lcom/pridalin/android/cardstackview/internal/CardContainerView;";
                // The call is virtual, so a Java subclass override also runs. TransferLocalRef
                // lets GetObject take over and release the returned local reference. GetObject
                // returns the existing wrapper for that Java object if there is one, or creates
                // one, and a null Java result comes back as null.
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.Internal.CardContainerView> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Same pattern as cb_getBottomView, but the delegate returns an int instead of an object
        /// handle.
        /// </summary>
        private static Delegate? cb_getTopIndex;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on the TopIndex getter names this method, and the runtime asks
        /// for it only when a managed subclass overrides TopIndex.
        /// </summary>
        private static Delegate GetGetTopIndexHandler ()
        {
            if (cb_getTopIndex == null)
                cb_getTopIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTopIndex);
            return cb_getTopIndex;
        }

        /// <summary>
        /// The int result goes back to Java directly, with no reference conversion or ownership
        /// handling.
        /// </summary>
        private static int n_GetTopIndex (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls through the virtual property, so a managed override decides the value Java
            // sees.
            return __this.TopIndex;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='getTopIndex' and count(parameter)=0]"
        public unsafe virtual int TopIndex {
            // Links the getter to getTopIndex with the signature ()I, which returns a Java int.
            [Register ("getTopIndex", "()I", "GetGetTopIndexHandler")]
            get {
                const string __id = "getTopIndex.()I";
                // A primitive return needs no wrapper lookup or reference cleanup. The value is
                // whatever the Java method computes.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Same pattern as cb_getBottomView, for getTopView.
        /// </summary>
        private static Delegate? cb_getTopView;
#pragma warning disable 0169
        private static Delegate GetGetTopViewHandler ()
        {
            // Creates the delegate once, on the first registration request, and reuses it
            // afterwards.
            if (cb_getTopView == null)
                cb_getTopView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTopView);
            return cb_getTopView;
        }

        /// <summary>
        /// Mirrors n_GetBottomView for TopView. The returned local reference becomes Java's return
        /// value.
        /// </summary>
        private static IntPtr n_GetTopView (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null TopView from an override becomes IntPtr.Zero, which Java sees as null.
            return JNIEnv.ToLocalJniHandle (__this.TopView);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='getTopView' and count(parameter)=0]"
        public unsafe virtual global::Com.Pridalin.Android.CardStackView.Internal.CardContainerView TopView {
            // Links the TopView getter to getTopView. Its return signature is the same
            // CardContainerView class as BottomView.
            [Register ("getTopView", "()Lcom/pridalin/android/cardstackview/internal/CardContainerView;", "GetGetTopViewHandler")]
            get {
                const string __id = "getTopView.()Lcom/pridalin/android/cardstackview/internal/CardContainerView;";
                // Ownership works as in BottomView: GetObject takes over the returned local
                // reference. Wrappers for the same Java object are shared, so two reads can give
                // the same managed instance.
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.Internal.CardContainerView> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Caches the delegate for the three-argument performReverse callback. The long name
        /// encodes the JNI argument types so that it cannot clash with other overloads.
        /// </summary>
        private static Delegate? cb_performReverse_Landroid_graphics_Point_Landroid_view_View_Landroid_animation_Animator_AnimatorListener_;
#pragma warning disable 0169
        /// <summary>
        /// Named in PerformReverse's Register attribute. The runtime uses it only for managed
        /// subclasses that override PerformReverse.
        /// </summary>
        private static Delegate GetPerformReverse_Landroid_graphics_Point_Landroid_view_View_Landroid_animation_Animator_AnimatorListener_Handler ()
        {
            if (cb_performReverse_Landroid_graphics_Point_Landroid_view_View_Landroid_animation_Animator_AnimatorListener_ == null)
                cb_performReverse_Landroid_graphics_Point_Landroid_view_View_Landroid_animation_Animator_AnimatorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_PerformReverse_Landroid_graphics_Point_Landroid_view_View_Landroid_animation_Animator_AnimatorListener_);
            return cb_performReverse_Landroid_graphics_Point_Landroid_view_View_Landroid_animation_Animator_AnimatorListener_;
        }

        /// <summary>
        /// Each raw argument handle is converted with DoNotTransfer, because Java still owns those
        /// references for the length of this call.
        /// </summary>
        private static void n_PerformReverse_Landroid_graphics_Point_Landroid_view_View_Landroid_animation_Animator_AnimatorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point, IntPtr native_prevView, IntPtr native_listener)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null Java reference becomes null here and is passed on as null.
            global::Android.Graphics.Point? point = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_point, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View? prevView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_prevView, JniHandleOwnership.DoNotTransfer);
            global::Android.Animation.Animator.IAnimatorListener? listener = global::Java.Lang.Object.GetObject<global::Android.Animation.Animator.IAnimatorListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            // Dispatches through the virtual method, so the most derived managed override handles
            // the call from Java.
            __this.PerformReverse (point!, prevView!, listener!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='performReverse' and count(parameter)=3 and parameter[1][@type='android.graphics.Point'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.animation.Animator.AnimatorListener']]"
        [Register ("performReverse", "(Landroid/graphics/Point;Landroid/view/View;Landroid/animation/Animator$AnimatorListener;)V", "GetPerformReverse_Landroid_graphics_Point_Landroid_view_View_Landroid_animation_Animator_AnimatorListener_Handler")]
        public unsafe virtual void PerformReverse (global::Android.Graphics.Point point, global::Android.Views.View prevView, global::Android.Animation.Animator.IAnimatorListener listener)
        {
            // This signature has three reference arguments in the order point, prevView, listener.
            // Its id string must list them in the same order as the __args below.
            const string __id = "performReverse.(Landroid/graphics/Point;Landroid/view/View;Landroid/animation/Animator$AnimatorListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            // Null arguments become IntPtr.Zero, so Java receives null for any missing point, view
            // or listener.
            __args [0] = new JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
            __args [1] = new JniArgumentValue ((prevView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) prevView).Handle);
            __args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            // The call is wrapped in try/finally only so that all three arguments stay reachable
            // until the Java method returns, even if it throws.
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (point);
                global::System.GC.KeepAlive (prevView);
                global::System.GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Caches the delegate for the two-argument performSwipe. The overload is distinguished
        /// from the three-argument one only by its JNI signature.
        /// </summary>
        private static Delegate? cb_performSwipe_Landroid_graphics_Point_Landroid_animation_Animator_AnimatorListener_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, building it on the first request. The runtime asks for it
        /// when a managed subclass overrides this overload.
        /// </summary>
        private static Delegate GetPerformSwipe_Landroid_graphics_Point_Landroid_animation_Animator_AnimatorListener_Handler ()
        {
            if (cb_performSwipe_Landroid_graphics_Point_Landroid_animation_Animator_AnimatorListener_ == null)
                cb_performSwipe_Landroid_graphics_Point_Landroid_animation_Animator_AnimatorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PerformSwipe_Landroid_graphics_Point_Landroid_animation_Animator_AnimatorListener_);
            return cb_performSwipe_Landroid_graphics_Point_Landroid_animation_Animator_AnimatorListener_;
        }

        /// <summary>
        /// The Java call arrives with a point and a listener. Both are looked up without taking
        /// ownership, then forwarded.
        /// </summary>
        private static void n_PerformSwipe_Landroid_graphics_Point_Landroid_animation_Animator_AnimatorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point, IntPtr native_listener)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Graphics.Point? point = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_point, JniHandleOwnership.DoNotTransfer);
            global::Android.Animation.Animator.IAnimatorListener? listener = global::Java.Lang.Object.GetObject<global::Android.Animation.Animator.IAnimatorListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            // Overload resolution picks PerformSwipe(Point, IAnimatorListener) from the argument
            // types, so this callback reaches the matching virtual method.
            __this.PerformSwipe (point!, listener!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='performSwipe' and count(parameter)=2 and parameter[1][@type='android.graphics.Point'] and parameter[2][@type='android.animation.Animator.AnimatorListener']]"
        [Register ("performSwipe", "(Landroid/graphics/Point;Landroid/animation/Animator$AnimatorListener;)V", "GetPerformSwipe_Landroid_graphics_Point_Landroid_animation_Animator_AnimatorListener_Handler")]
        public unsafe virtual void PerformSwipe (global::Android.Graphics.Point point, global::Android.Animation.Animator.IAnimatorListener listener)
        {
            // Selects Java's performSwipe(Point, AnimatorListener). Changing the parameter list
            // here without changing this string would invoke a method that does not exist.
            const string __id = "performSwipe.(Landroid/graphics/Point;Landroid/animation/Animator$AnimatorListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
            __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            // The reference arguments are guarded by KeepAlive in the finally block, because Java
            // only ever sees their raw handles.
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (point);
                global::System.GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Caches the delegate for the direction, AnimatorSet and listener form of performSwipe.
        /// </summary>
        private static Delegate? cb_performSwipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_Landroid_animation_Animator_AnimatorListener_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of the three-argument PerformSwipe, and built only once.
        /// </summary>
        private static Delegate GetPerformSwipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_Landroid_animation_Animator_AnimatorListener_Handler ()
        {
            if (cb_performSwipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_Landroid_animation_Animator_AnimatorListener_ == null)
                cb_performSwipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_Landroid_animation_Animator_AnimatorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_PerformSwipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_Landroid_animation_Animator_AnimatorListener_);
            return cb_performSwipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_Landroid_animation_Animator_AnimatorListener_;
        }

        /// <summary>
        /// SwipeDirection is a Java object here, passed as a reference handle, not as a managed
        /// enum value. It is looked up like any other peer.
        /// </summary>
        private static void n_PerformSwipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_Landroid_animation_Animator_AnimatorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_direction, IntPtr native_set, IntPtr native_listener)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Pridalin.Android.CardStackView.SwipeDirection? direction = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.SwipeDirection> (native_direction, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Animation.AnimatorSet? set = global::Java.Lang.Object.GetObject<global::Android.Animation.AnimatorSet> (native_set, JniHandleOwnership.DoNotTransfer);
            global::Android.Animation.Animator.IAnimatorListener? listener = global::Java.Lang.Object.GetObject<global::Android.Animation.Animator.IAnimatorListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            // Forwards to the virtual overload that takes a direction first, which C# picks from
            // the SwipeDirection argument type.
            __this.PerformSwipe (direction!, set!, listener!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='performSwipe' and count(parameter)=3 and parameter[1][@type='com.pridalin.android.cardstackview.SwipeDirection'] and parameter[2][@type='android.animation.AnimatorSet'] and parameter[3][@type='android.animation.Animator.AnimatorListener']]"
        [Register ("performSwipe", "(Lcom/pridalin/android/cardstackview/SwipeDirection;Landroid/animation/AnimatorSet;Landroid/animation/Animator$AnimatorListener;)V", "GetPerformSwipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_Landroid_animation_Animator_AnimatorListener_Handler")]
        public unsafe virtual void PerformSwipe (global::Com.Pridalin.Android.CardStackView.SwipeDirection direction, global::Android.Animation.AnimatorSet @set, global::Android.Animation.Animator.IAnimatorListener listener)
        {
            // This JNI signature includes the SwipeDirection class path. It must match that Java
            // type exactly.
            const string __id = "performSwipe.(Lcom/pridalin/android/cardstackview/SwipeDirection;Landroid/animation/AnimatorSet;Landroid/animation/Animator$AnimatorListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            // The direction goes to Java by its handle. A null direction becomes a Java null.
            __args [0] = new JniArgumentValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
            // The @ prefix lets the contextual keyword set be used as a parameter name. The value
            // is still an ordinary AnimatorSet reference.
            __args [1] = new JniArgumentValue ((@set == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @set).Handle);
            __args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            try {
                // Calls Java virtually with the three handles. The finally block below keeps their
                // managed wrappers alive until the call returns.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (direction);
                global::System.GC.KeepAlive (@set);
                global::System.GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Caches the delegate for reverse(), which takes no arguments and returns nothing.
        /// </summary>
        private static Delegate? cb_reverse;
#pragma warning disable 0169
        /// <summary>
        /// Returned to the runtime when a managed subclass overrides Reverse. It is built on first
        /// use.
        /// </summary>
        private static Delegate GetReverseHandler ()
        {
            if (cb_reverse == null)
                cb_reverse = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reverse);
            return cb_reverse;
        }

        /// <summary>
        /// Only the instance handle arrives. The managed peer is found and the virtual Reverse is
        /// called.
        /// </summary>
        private static void n_Reverse (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Reverse ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='reverse' and count(parameter)=0]"
        [Register ("reverse", "()V", "GetReverseHandler")]
        public unsafe virtual void Reverse ()
        {
            // The id string is the whole link to the Java reverse() method.
            const string __id = "reverse.()V";
            // Passing null for the argument pointer is valid because the signature ()V takes no
            // arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Caches the delegate for setAdapter(BaseAdapter).
        /// </summary>
        private static Delegate? cb_setAdapter_Landroid_widget_BaseAdapter_;
#pragma warning disable 0169
        /// <summary>
        /// Named in SetAdapter's Register attribute, so overriding SetAdapter in a subclass makes
        /// Java calls land in the override.
        /// </summary>
        private static Delegate GetSetAdapter_Landroid_widget_BaseAdapter_Handler ()
        {
            if (cb_setAdapter_Landroid_widget_BaseAdapter_ == null)
                cb_setAdapter_Landroid_widget_BaseAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdapter_Landroid_widget_BaseAdapter_);
            return cb_setAdapter_Landroid_widget_BaseAdapter_;
        }

        /// <summary>
        /// The adapter handle from Java is wrapped without ownership transfer, then forwarded.
        /// </summary>
        private static void n_SetAdapter_Landroid_widget_BaseAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapter)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Widget.BaseAdapter? adapter = global::Java.Lang.Object.GetObject<global::Android.Widget.BaseAdapter> (native_adapter, JniHandleOwnership.DoNotTransfer);
            __this.SetAdapter (adapter!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setAdapter' and count(parameter)=1 and parameter[1][@type='android.widget.BaseAdapter']]"
        [Register ("setAdapter", "(Landroid/widget/BaseAdapter;)V", "GetSetAdapter_Landroid_widget_BaseAdapter_Handler")]
        public unsafe virtual void SetAdapter (global::Android.Widget.BaseAdapter adapter)
        {
            // The signature uses BaseAdapter, so any adapter passed must be a BaseAdapter on the
            // Java side.
            const string __id = "setAdapter.(Landroid/widget/BaseAdapter;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null adapter is passed through to Java as null. How the Java view handles that is
            // up to the Java side.
            __args [0] = new JniArgumentValue ((adapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the adapter wrapper alive until setAdapter returns, since Java saw only
                // its handle during the call.
                global::System.GC.KeepAlive (adapter);
            }
        }

        /// <summary>
        /// Caches the delegate for setBottomOverlay(int).
        /// </summary>
        private static Delegate? cb_setBottomOverlay_I;
#pragma warning disable 0169
        /// <summary>
        /// Returns the handler for subclass overrides of SetBottomOverlay, creating it once.
        /// </summary>
        private static Delegate GetSetBottomOverlay_IHandler ()
        {
            if (cb_setBottomOverlay_I == null)
                cb_setBottomOverlay_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBottomOverlay_I);
            return cb_setBottomOverlay_I;
        }

        /// <summary>
        /// The int arrives by value from Java and is forwarded unchanged.
        /// </summary>
        private static void n_SetBottomOverlay_I (IntPtr jnienv, IntPtr native__this, int bottomOverlay)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetBottomOverlay (bottomOverlay);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setBottomOverlay' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setBottomOverlay", "(I)V", "GetSetBottomOverlay_IHandler")]
        public unsafe virtual void SetBottomOverlay (int bottomOverlay)
        {
            // The signature (I)V takes a single Java int.
            const string __id = "setBottomOverlay.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Primitive argument: there is no handle to protect, so this method has no
            // try/finally.
            __args [0] = new JniArgumentValue (bottomOverlay);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for setCardEventListener. The card events below register their
        /// listener through the same Java method.
        /// </summary>
        private static Delegate? cb_setCardEventListener_Lcom_pridalin_android_cardstackview_CardStackView_CardEventListener_;
#pragma warning disable 0169
        /// <summary>
        /// The runtime asks for this handler only when a managed subclass overrides
        /// SetCardEventListener.
        /// </summary>
        private static Delegate GetSetCardEventListener_Lcom_pridalin_android_cardstackview_CardStackView_CardEventListener_Handler ()
        {
            if (cb_setCardEventListener_Lcom_pridalin_android_cardstackview_CardStackView_CardEventListener_ == null)
                cb_setCardEventListener_Lcom_pridalin_android_cardstackview_CardStackView_CardEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardEventListener_Lcom_pridalin_android_cardstackview_CardStackView_CardEventListener_);
            return cb_setCardEventListener_Lcom_pridalin_android_cardstackview_CardStackView_CardEventListener_;
        }

        /// <summary>
        /// The Java listener handle is mapped to its managed ICardEventListener, which may be an
        /// invoker around a Java object, and forwarded.
        /// </summary>
        private static void n_SetCardEventListener_Lcom_pridalin_android_cardstackview_CardStackView_CardEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener? listener = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetCardEventListener (listener!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setCardEventListener' and count(parameter)=1 and parameter[1][@type='com.pridalin.android.cardstackview.CardStackView.CardEventListener']]"
        [Register ("setCardEventListener", "(Lcom/pridalin/android/cardstackview/CardStackView$CardEventListener;)V", "GetSetCardEventListener_Lcom_pridalin_android_cardstackview_CardStackView_CardEventListener_Handler")]
        public unsafe virtual void SetCardEventListener (global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener? listener)
        {
            // The listener parameter is nullable. The event remove accessors call this with null
            // to unregister.
            const string __id = "setCardEventListener.(Lcom/pridalin/android/cardstackview/CardStackView$CardEventListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null listener becomes IntPtr.Zero, the JNI null reference, which is how Java is
            // told to drop the current listener.
            __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            try {
                // Any listener set here goes through the same Java setter as the one the events
                // install. Calling this directly and adding event handlers therefore both change a
                // single Java-side listener.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Caches the delegate for setElevationEnabled(boolean).
        /// </summary>
        private static Delegate? cb_setElevationEnabled_Z;
#pragma warning disable 0169
        /// <summary>
        /// Builds the handler once, for subclasses that override SetElevationEnabled.
        /// </summary>
        private static Delegate GetSetElevationEnabled_ZHandler ()
        {
            if (cb_setElevationEnabled_Z == null)
                cb_setElevationEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetElevationEnabled_Z);
            return cb_setElevationEnabled_Z;
        }

        /// <summary>
        /// The JNI boolean arrives already as a managed bool and is forwarded as it is.
        /// </summary>
        private static void n_SetElevationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool isElevationEnabled)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetElevationEnabled (isElevationEnabled);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setElevationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setElevationEnabled", "(Z)V", "GetSetElevationEnabled_ZHandler")]
        public unsafe virtual void SetElevationEnabled (bool isElevationEnabled)
        {
            // Z in the signature is the JNI code for boolean.
            const string __id = "setElevationEnabled.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (isElevationEnabled);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for setLeftOverlay(int).
        /// </summary>
        private static Delegate? cb_setLeftOverlay_I;
#pragma warning disable 0169
        /// <summary>
        /// Returned when the runtime registers a subclass override of SetLeftOverlay.
        /// </summary>
        private static Delegate GetSetLeftOverlay_IHandler ()
        {
            if (cb_setLeftOverlay_I == null)
                cb_setLeftOverlay_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLeftOverlay_I);
            return cb_setLeftOverlay_I;
        }

        /// <summary>
        /// Forwards the int argument unchanged to the virtual setter.
        /// </summary>
        private static void n_SetLeftOverlay_I (IntPtr jnienv, IntPtr native__this, int leftOverlay)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetLeftOverlay (leftOverlay);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setLeftOverlay' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setLeftOverlay", "(I)V", "GetSetLeftOverlay_IHandler")]
        public unsafe virtual void SetLeftOverlay (int leftOverlay)
        {
            // Same call shape as the other overlay setters; only the Java method name differs.
            const string __id = "setLeftOverlay.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (leftOverlay);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for the argument-free setPaginationReserved.
        /// </summary>
        private static Delegate? cb_setPaginationReserved;
#pragma warning disable 0169
        /// <summary>
        /// Builds the handler on first request and reuses it after that.
        /// </summary>
        private static Delegate GetSetPaginationReservedHandler ()
        {
            if (cb_setPaginationReserved == null)
                cb_setPaginationReserved = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetPaginationReserved);
            return cb_setPaginationReserved;
        }

        /// <summary>
        /// No arguments beyond the instance. It looks up the peer and calls the virtual method.
        /// </summary>
        private static void n_SetPaginationReserved (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPaginationReserved ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setPaginationReserved' and count(parameter)=0]"
        [Register ("setPaginationReserved", "()V", "GetSetPaginationReservedHandler")]
        public unsafe virtual void SetPaginationReserved ()
        {
            // Runs the Java method with no arguments, so the argument pointer is null.
            const string __id = "setPaginationReserved.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Caches the delegate for setRightOverlay(int).
        /// </summary>
        private static Delegate? cb_setRightOverlay_I;
#pragma warning disable 0169
        /// <summary>
        /// Handler for subclass overrides of SetRightOverlay, built once.
        /// </summary>
        private static Delegate GetSetRightOverlay_IHandler ()
        {
            if (cb_setRightOverlay_I == null)
                cb_setRightOverlay_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRightOverlay_I);
            return cb_setRightOverlay_I;
        }

        /// <summary>
        /// Forwards the int unchanged.
        /// </summary>
        private static void n_SetRightOverlay_I (IntPtr jnienv, IntPtr native__this, int rightOverlay)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetRightOverlay (rightOverlay);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setRightOverlay' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setRightOverlay", "(I)V", "GetSetRightOverlay_IHandler")]
        public unsafe virtual void SetRightOverlay (int rightOverlay)
        {
            // Uses the (I)V shape shared by the other overlay setters.
            const string __id = "setRightOverlay.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (rightOverlay);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for setScaleDiff(float).
        /// </summary>
        private static Delegate? cb_setScaleDiff_F;
#pragma warning disable 0169
        /// <summary>
        /// Builds the handler once for overrides of SetScaleDiff.
        /// </summary>
        private static Delegate GetSetScaleDiff_FHandler ()
        {
            if (cb_setScaleDiff_F == null)
                cb_setScaleDiff_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetScaleDiff_F);
            return cb_setScaleDiff_F;
        }

        /// <summary>
        /// The float comes from Java and is forwarded unchanged to the virtual setter.
        /// </summary>
        private static void n_SetScaleDiff_F (IntPtr jnienv, IntPtr native__this, float scaleDiff)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetScaleDiff (scaleDiff);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setScaleDiff' and count(parameter)=1 and parameter[1][@type='float']]"
        [Register ("setScaleDiff", "(F)V", "GetSetScaleDiff_FHandler")]
        public unsafe virtual void SetScaleDiff (float scaleDiff)
        {
            // F in the signature is the JNI code for float. The value is passed with no range
            // check here; any limits are applied on the Java side.
            const string __id = "setScaleDiff.(F)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (scaleDiff);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for setShadowOverlay(int).
        /// </summary>
        private static Delegate? cb_setShadowOverlay_I;
#pragma warning disable 0169
        /// <summary>
        /// Handler used when a subclass overrides SetShadowOverlay.
        /// </summary>
        private static Delegate GetSetShadowOverlay_IHandler ()
        {
            if (cb_setShadowOverlay_I == null)
                cb_setShadowOverlay_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetShadowOverlay_I);
            return cb_setShadowOverlay_I;
        }

        /// <summary>
        /// Forwards the int argument unchanged.
        /// </summary>
        private static void n_SetShadowOverlay_I (IntPtr jnienv, IntPtr native__this, int shadowOverlay)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetShadowOverlay (shadowOverlay);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setShadowOverlay' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setShadowOverlay", "(I)V", "GetSetShadowOverlay_IHandler")]
        public unsafe virtual void SetShadowOverlay (int shadowOverlay)
        {
            // Another (I)V setter. Like the overlay setters, it sends the int with no validation.
            const string __id = "setShadowOverlay.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (shadowOverlay);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for setStackFrom(StackFrom).
        /// </summary>
        private static Delegate? cb_setStackFrom_Lcom_pridalin_android_cardstackview_StackFrom_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the handler once, for overrides of SetStackFrom.
        /// </summary>
        private static Delegate GetSetStackFrom_Lcom_pridalin_android_cardstackview_StackFrom_Handler ()
        {
            if (cb_setStackFrom_Lcom_pridalin_android_cardstackview_StackFrom_ == null)
                cb_setStackFrom_Lcom_pridalin_android_cardstackview_StackFrom_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStackFrom_Lcom_pridalin_android_cardstackview_StackFrom_);
            return cb_setStackFrom_Lcom_pridalin_android_cardstackview_StackFrom_;
        }

        /// <summary>
        /// StackFrom arrives as a Java object reference and is wrapped without ownership transfer.
        /// </summary>
        private static void n_SetStackFrom_Lcom_pridalin_android_cardstackview_StackFrom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stackFrom)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Pridalin.Android.CardStackView.StackFrom? stackFrom = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.StackFrom> (native_stackFrom, JniHandleOwnership.DoNotTransfer)!;
            __this.SetStackFrom (stackFrom!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setStackFrom' and count(parameter)=1 and parameter[1][@type='com.pridalin.android.cardstackview.StackFrom']]"
        [Register ("setStackFrom", "(Lcom/pridalin/android/cardstackview/StackFrom;)V", "GetSetStackFrom_Lcom_pridalin_android_cardstackview_StackFrom_Handler")]
        public unsafe virtual void SetStackFrom (global::Com.Pridalin.Android.CardStackView.StackFrom stackFrom)
        {
            // The signature names the Java StackFrom class, so only a wrapper of that Java type
            // matches.
            const string __id = "setStackFrom.(Lcom/pridalin/android/cardstackview/StackFrom;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((stackFrom == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stackFrom).Handle);
            try {
                // Calls Java with the StackFrom handle. The finally block keeps its wrapper alive
                // until then.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (stackFrom);
            }
        }

        /// <summary>
        /// Caches the delegate for setSwipeDirection(List).
        /// </summary>
        private static Delegate? cb_setSwipeDirection_Ljava_util_List_;
#pragma warning disable 0169
        /// <summary>
        /// The handler for subclass overrides. Its delegate takes a single list handle.
        /// </summary>
        private static Delegate GetSetSwipeDirection_Ljava_util_List_Handler ()
        {
            if (cb_setSwipeDirection_Ljava_util_List_ == null)
                cb_setSwipeDirection_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSwipeDirection_Ljava_util_List_);
            return cb_setSwipeDirection_Ljava_util_List_;
        }

        /// <summary>
        /// The incoming java.util.List handle is turned into a managed IList&lt;SwipeDirection&gt;.
        /// DoNotTransfer is used because the JNI frame owns the reference.
        /// </summary>
        private static void n_SetSwipeDirection_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_swipeDirection)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IList<global::Com.Pridalin.Android.CardStackView.SwipeDirection> swipeDirection = global::Android.Runtime.JavaList<global::Com.Pridalin.Android.CardStackView.SwipeDirection>.FromJniHandle (native_swipeDirection, JniHandleOwnership.DoNotTransfer)!;
            // The override receives an IList over the Java list's SwipeDirection elements.
            __this.SetSwipeDirection (swipeDirection);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setSwipeDirection' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.pridalin.android.cardstackview.SwipeDirection&gt;']]"
        [Register ("setSwipeDirection", "(Ljava/util/List;)V", "GetSetSwipeDirection_Ljava_util_List_Handler")]
        public unsafe virtual void SetSwipeDirection (global::System.Collections.Generic.IList<global::Com.Pridalin.Android.CardStackView.SwipeDirection> swipeDirection)
        {
            // The JNI signature names only the raw java.util.List type. The element type is fixed
            // by the JavaList<SwipeDirection> conversions on either side.
            const string __id = "setSwipeDirection.(Ljava/util/List;)V";
            // ToLocalJniHandle gives a local reference that belongs to this method alone and to no
            // wrapper. That is why the finally block must delete it.
            IntPtr native_swipeDirection = global::Android.Runtime.JavaList<global::Com.Pridalin.Android.CardStackView.SwipeDirection>.ToLocalJniHandle (swipeDirection);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The list is passed as its local reference, not as a Java.Lang.Object handle.
                __args [0] = new JniArgumentValue (native_swipeDirection);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Deletes the local reference even if the Java call throws, so repeated calls do
                // not fill the JNI local reference table.
                JNIEnv.DeleteLocalRef (native_swipeDirection);
                // Keeps the managed list reachable until after the call and cleanup.
                global::System.GC.KeepAlive (swipeDirection);
            }
        }

        /// <summary>
        /// Caches the delegate for setSwipeEnabled(boolean).
        /// </summary>
        private static Delegate? cb_setSwipeEnabled_Z;
#pragma warning disable 0169
        /// <summary>
        /// Handler for overrides of SetSwipeEnabled, created once.
        /// </summary>
        private static Delegate GetSetSwipeEnabled_ZHandler ()
        {
            if (cb_setSwipeEnabled_Z == null)
                cb_setSwipeEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSwipeEnabled_Z);
            return cb_setSwipeEnabled_Z;
        }

        /// <summary>
        /// Forwards the bool unchanged to the virtual setter.
        /// </summary>
        private static void n_SetSwipeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool isSwipeEnabled)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetSwipeEnabled (isSwipeEnabled);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setSwipeEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setSwipeEnabled", "(Z)V", "GetSetSwipeEnabled_ZHandler")]
        public unsafe virtual void SetSwipeEnabled (bool isSwipeEnabled)
        {
            // Sends the flag as a JNI boolean.
            const string __id = "setSwipeEnabled.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (isSwipeEnabled);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for setSwipeThreshold(float).
        /// </summary>
        private static Delegate? cb_setSwipeThreshold_F;
#pragma warning disable 0169
        /// <summary>
        /// Builds the handler once for overrides of SetSwipeThreshold.
        /// </summary>
        private static Delegate GetSetSwipeThreshold_FHandler ()
        {
            if (cb_setSwipeThreshold_F == null)
                cb_setSwipeThreshold_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetSwipeThreshold_F);
            return cb_setSwipeThreshold_F;
        }

        /// <summary>
        /// Forwards the float unchanged.
        /// </summary>
        private static void n_SetSwipeThreshold_F (IntPtr jnienv, IntPtr native__this, float swipeThreshold)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetSwipeThreshold (swipeThreshold);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setSwipeThreshold' and count(parameter)=1 and parameter[1][@type='float']]"
        [Register ("setSwipeThreshold", "(F)V", "GetSetSwipeThreshold_FHandler")]
        public unsafe virtual void SetSwipeThreshold (float swipeThreshold)
        {
            // Passes the threshold straight to Java with no range check here.
            const string __id = "setSwipeThreshold.(F)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (swipeThreshold);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for setTopOverlay(int).
        /// </summary>
        private static Delegate? cb_setTopOverlay_I;
#pragma warning disable 0169
        /// <summary>
        /// Handler for overrides of SetTopOverlay.
        /// </summary>
        private static Delegate GetSetTopOverlay_IHandler ()
        {
            if (cb_setTopOverlay_I == null)
                cb_setTopOverlay_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTopOverlay_I);
            return cb_setTopOverlay_I;
        }

        /// <summary>
        /// Forwards the int unchanged.
        /// </summary>
        private static void n_SetTopOverlay_I (IntPtr jnienv, IntPtr native__this, int topOverlay)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetTopOverlay (topOverlay);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setTopOverlay' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setTopOverlay", "(I)V", "GetSetTopOverlay_IHandler")]
        public unsafe virtual void SetTopOverlay (int topOverlay)
        {
            // Same (I)V call shape as the other overlay setters.
            const string __id = "setTopOverlay.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (topOverlay);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for setTranslationDiff(float).
        /// </summary>
        private static Delegate? cb_setTranslationDiff_F;
#pragma warning disable 0169
        /// <summary>
        /// Builds the handler once for overrides of SetTranslationDiff.
        /// </summary>
        private static Delegate GetSetTranslationDiff_FHandler ()
        {
            if (cb_setTranslationDiff_F == null)
                cb_setTranslationDiff_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetTranslationDiff_F);
            return cb_setTranslationDiff_F;
        }

        /// <summary>
        /// Forwards the float unchanged.
        /// </summary>
        private static void n_SetTranslationDiff_F (IntPtr jnienv, IntPtr native__this, float translationDiff)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetTranslationDiff (translationDiff);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setTranslationDiff' and count(parameter)=1 and parameter[1][@type='float']]"
        [Register ("setTranslationDiff", "(F)V", "GetSetTranslationDiff_FHandler")]
        public unsafe virtual void SetTranslationDiff (float translationDiff)
        {
            // Sends the float as it is to the Java setter.
            const string __id = "setTranslationDiff.(F)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (translationDiff);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for setVisibleCount(int).
        /// </summary>
        private static Delegate? cb_setVisibleCount_I;
#pragma warning disable 0169
        /// <summary>
        /// Handler for overrides of SetVisibleCount.
        /// </summary>
        private static Delegate GetSetVisibleCount_IHandler ()
        {
            if (cb_setVisibleCount_I == null)
                cb_setVisibleCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVisibleCount_I);
            return cb_setVisibleCount_I;
        }

        /// <summary>
        /// Forwards the count unchanged. Zero, negative or large values reach the override as they
        /// are.
        /// </summary>
        private static void n_SetVisibleCount_I (IntPtr jnienv, IntPtr native__this, int visibleCount)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetVisibleCount (visibleCount);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='setVisibleCount' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setVisibleCount", "(I)V", "GetSetVisibleCount_IHandler")]
        public unsafe virtual void SetVisibleCount (int visibleCount)
        {
            // The count is not checked here. The Java method decides what values it accepts.
            const string __id = "setVisibleCount.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (visibleCount);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the delegate for swipe(Point, SwipeDirection).
        /// </summary>
        private static Delegate? cb_swipe_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the handler once, for overrides of this Swipe overload.
        /// </summary>
        private static Delegate GetSwipe_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_Handler ()
        {
            if (cb_swipe_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_ == null)
                cb_swipe_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Swipe_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_);
            return cb_swipe_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_;
        }

        /// <summary>
        /// Wraps both reference arguments without taking ownership, then dispatches.
        /// </summary>
        private static void n_Swipe_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point, IntPtr native_direction)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Graphics.Point? point = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_point, JniHandleOwnership.DoNotTransfer);
            global::Com.Pridalin.Android.CardStackView.SwipeDirection? direction = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.SwipeDirection> (native_direction, JniHandleOwnership.DoNotTransfer)!;
            // Resolves to Swipe(Point, SwipeDirection) by argument type. The other Swipe overload
            // takes the direction first.
            __this.Swipe (point!, direction!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='swipe' and count(parameter)=2 and parameter[1][@type='android.graphics.Point'] and parameter[2][@type='com.pridalin.android.cardstackview.SwipeDirection']]"
        [Register ("swipe", "(Landroid/graphics/Point;Lcom/pridalin/android/cardstackview/SwipeDirection;)V", "GetSwipe_Landroid_graphics_Point_Lcom_pridalin_android_cardstackview_SwipeDirection_Handler")]
        public unsafe virtual void Swipe (global::Android.Graphics.Point point, global::Com.Pridalin.Android.CardStackView.SwipeDirection direction)
        {
            // The argument order, Point then SwipeDirection, must match both this string and
            // __args.
            const string __id = "swipe.(Landroid/graphics/Point;Lcom/pridalin/android/cardstackview/SwipeDirection;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
            __args [1] = new JniArgumentValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
            // Invokes Java virtually. The finally block keeps both wrappers alive until it
            // returns.
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (point);
                global::System.GC.KeepAlive (direction);
            }
        }

        /// <summary>
        /// Caches the delegate for swipe(SwipeDirection, AnimatorSet).
        /// </summary>
        private static Delegate? cb_swipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_;
#pragma warning disable 0169
        /// <summary>
        /// Handler for overrides of the direction-first Swipe overload.
        /// </summary>
        private static Delegate GetSwipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_Handler ()
        {
            if (cb_swipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_ == null)
                cb_swipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Swipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_);
            return cb_swipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_;
        }

        /// <summary>
        /// The direction and animator set handles are wrapped without ownership transfer.
        /// </summary>
        private static void n_Swipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_direction, IntPtr native_set)
        {
            global::Com.Pridalin.Android.CardStackView.CardStackView __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Pridalin.Android.CardStackView.SwipeDirection? direction = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.SwipeDirection> (native_direction, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Animation.AnimatorSet? set = global::Java.Lang.Object.GetObject<global::Android.Animation.AnimatorSet> (native_set, JniHandleOwnership.DoNotTransfer);
            // Forwards to Swipe(SwipeDirection, AnimatorSet), picked by argument types.
            __this.Swipe (direction!, set!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/method[@name='swipe' and count(parameter)=2 and parameter[1][@type='com.pridalin.android.cardstackview.SwipeDirection'] and parameter[2][@type='android.animation.AnimatorSet']]"
        [Register ("swipe", "(Lcom/pridalin/android/cardstackview/SwipeDirection;Landroid/animation/AnimatorSet;)V", "GetSwipe_Lcom_pridalin_android_cardstackview_SwipeDirection_Landroid_animation_AnimatorSet_Handler")]
        public unsafe virtual void Swipe (global::Com.Pridalin.Android.CardStackView.SwipeDirection direction, global::Android.Animation.AnimatorSet @set)
        {
            // The signature for the direction-plus-AnimatorSet overload. It must list the
            // direction first.
            const string __id = "swipe.(Lcom/pridalin/android/cardstackview/SwipeDirection;Landroid/animation/AnimatorSet;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
            __args [1] = new JniArgumentValue ((@set == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @set).Handle);
            try {
                // Calls Java with both handles. Each wrapper stays reachable through the finally
                // block.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (direction);
                global::System.GC.KeepAlive (@set);
            }
        }

        /// <summary>
        /// All five card events share this one reference to the listener object. Because it is
        /// weak, the managed side does not keep that object alive by itself; while it is still
        /// reachable, adding more handlers reuses it.
        /// </summary>
        WeakReference? weak_implementor_SetCardEventListener;

        /// <summary>
        /// Factory used by the event add accessors. It passes this view, so every handler receives
        /// the CardStackView as sender.
        /// </summary>
        global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor __CreateICardEventListenerImplementor ()
        {
            return new global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor (this);
        }

        public event global::System.EventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.CardClickedEventArgs> CardClicked {
            // AddEventHandler reuses the shared listener object if the weak reference still points
            // to one. Otherwise it creates one, registers it with SetCardEventListener and stores
            // it weakly, then attaches the handler. For example, subscribing CardClicked first
            // creates and registers the object, and a later CardSwiped subscription reuses it
            // without calling the setter again.
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor>(
                        ref weak_implementor_SetCardEventListener,
                        __CreateICardEventListenerImplementor,
                        SetCardEventListener,
                        __h => __h.OnCardClickedHandler += value);
            }
            // RemoveEventHandler detaches the handler, then asks __IsEmpty whether any handler is
            // left. Only when none is left does it call SetCardEventListener(null), clearing the
            // Java listener.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor>(
                        ref weak_implementor_SetCardEventListener,
                        global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor.__IsEmpty,
                        __v => SetCardEventListener (null),
                        __h => __h.OnCardClickedHandler -= value);
            }
        }

        public event global::System.EventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.CardDraggingEventArgs> CardDragging {
            // Same shared listener object as CardClicked. This accessor attaches to the dragging
            // handler, which receives both percent values from Java.
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor>(
                        ref weak_implementor_SetCardEventListener,
                        __CreateICardEventListenerImplementor,
                        SetCardEventListener,
                        __h => __h.OnCardDraggingHandler += value);
            }
            // Removing the last dragging handler unregisters the Java listener only if no other
            // card event still has handlers.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor>(
                        ref weak_implementor_SetCardEventListener,
                        global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor.__IsEmpty,
                        __v => SetCardEventListener (null),
                        __h => __h.OnCardDraggingHandler -= value);
            }
        }

        public event global::System.EventHandler CardMovedToOrigin {
            // Uses the shared listener object and attaches a plain EventHandler, because this
            // callback carries no data.
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor>(
                        ref weak_implementor_SetCardEventListener,
                        __CreateICardEventListenerImplementor,
                        SetCardEventListener,
                        __h => __h.OnCardMovedToOriginHandler += value);
            }
            // Detaches the handler. The Java listener is cleared only when every handler field is
            // empty.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor>(
                        ref weak_implementor_SetCardEventListener,
                        global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor.__IsEmpty,
                        __v => SetCardEventListener (null),
                        __h => __h.OnCardMovedToOriginHandler -= value);
            }
        }

        public event global::System.EventHandler CardReversed {
            // Shares the listener object. It attaches to the handler fired when Java reports a
            // reversed card.
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor>(
                        ref weak_implementor_SetCardEventListener,
                        __CreateICardEventListenerImplementor,
                        SetCardEventListener,
                        __h => __h.OnCardReversedHandler += value);
            }
            // Same removal rule: unregistering happens only after the last handler across all five
            // events is gone.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor>(
                        ref weak_implementor_SetCardEventListener,
                        global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor.__IsEmpty,
                        __v => SetCardEventListener (null),
                        __h => __h.OnCardReversedHandler -= value);
            }
        }

        public event global::System.EventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.CardSwipedEventArgs> CardSwiped {
            // Shares the listener object. Handlers receive the swipe direction wrapped in
            // CardSwipedEventArgs.
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor>(
                        ref weak_implementor_SetCardEventListener,
                        __CreateICardEventListenerImplementor,
                        SetCardEventListener,
                        __h => __h.OnCardSwipedHandler += value);
            }
            // Detaches the handler and unregisters the Java listener once every handler field is
            // null.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor>(
                        ref weak_implementor_SetCardEventListener,
                        global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor.__IsEmpty,
                        __v => SetCardEventListener (null),
                        __h => __h.OnCardSwipedHandler -= value);
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/interface[@name='CardStackView.CardEventListener']"
        [Register ("com/pridalin/android/cardstackview/CardStackView$CardEventListener", "", "Com.Pridalin.Android.CardStackView.CardStackView/ICardEventListenerInvoker")]
        public interface ICardEventListener : IJavaObject, IDisposable, IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/interface[@name='CardStackView.CardEventListener']/method[@name='onCardClicked' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("onCardClicked", "(I)V", "GetOnCardClicked_IHandler:Com.Pridalin.Android.CardStackView.CardStackView/ICardEventListenerInvoker, XamarinCardStackView")]
            void OnCardClicked (int index);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/interface[@name='CardStackView.CardEventListener']/method[@name='onCardDragging' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
            [Register ("onCardDragging", "(FF)V", "GetOnCardDragging_FFHandler:Com.Pridalin.Android.CardStackView.CardStackView/ICardEventListenerInvoker, XamarinCardStackView")]
            void OnCardDragging (float percentX, float percentY);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/interface[@name='CardStackView.CardEventListener']/method[@name='onCardMovedToOrigin' and count(parameter)=0]"
            [Register ("onCardMovedToOrigin", "()V", "GetOnCardMovedToOriginHandler:Com.Pridalin.Android.CardStackView.CardStackView/ICardEventListenerInvoker, XamarinCardStackView")]
            void OnCardMovedToOrigin ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/interface[@name='CardStackView.CardEventListener']/method[@name='onCardReversed' and count(parameter)=0]"
            [Register ("onCardReversed", "()V", "GetOnCardReversedHandler:Com.Pridalin.Android.CardStackView.CardStackView/ICardEventListenerInvoker, XamarinCardStackView")]
            void OnCardReversed ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pridalin.android.cardstackview']/class[@name='CardStackView']/interface[@name='CardStackView.CardEventListener']/method[@name='onCardSwiped' and count(parameter)=1 and parameter[1][@type='com.pridalin.android.cardstackview.SwipeDirection']]"
            [Register ("onCardSwiped", "(Lcom/pridalin/android/cardstackview/SwipeDirection;)V", "GetOnCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_Handler:Com.Pridalin.Android.CardStackView.CardStackView/ICardEventListenerInvoker, XamarinCardStackView")]
            void OnCardSwiped (global::Com.Pridalin.Android.CardStackView.SwipeDirection direction);
        }

        /// <summary>
        /// Wraps a Java object that implements the listener interface when it reaches managed code.
        /// The interface's Register attributes also name this type's static handlers, so the
        /// runtime wires managed implementations, such as the event listener object, to the n_
        /// callbacks below.
        /// </summary>
        [Register ("com/pridalin/android/cardstackview/CardStackView$CardEventListener", DoNotGenerateAcw=true)]
        internal class ICardEventListenerInvoker : global::Java.Lang.Object, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener
        {
            /// <summary>
            /// A separate peer table for the Java listener interface, distinct from the view's
            /// table.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/pridalin/android/cardstackview/CardStackView$CardEventListener", typeof (ICardEventListenerInvoker));

            /// <summary>
            /// Handle of the interface class itself. Validate uses it to check that an incoming
            /// object implements the interface.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Returns the concrete class of the wrapped object, not the interface, so threshold
            /// checks are made against the real Java type.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// The managed type recorded for the interface's peer table.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// A global reference to the wrapped object's runtime class. It is set in the
            /// constructor and released in Dispose. Method IDs are resolved against it so the
            /// implementation's own methods are found.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed view of a Java listener handle. The transfer value decides
            /// whether the call takes over the reference.
            /// </summary>
            public static global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener> (handle, transfer);
            }

            /// <summary>
            /// Runs as the base constructor argument, so a handle that does not implement the
            /// listener interface throws InvalidCastException before any wrapper takes it over.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                // The message reports the incoming object's actual Java class name, which helps
                // show what was passed instead of a listener.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.pridalin.android.cardstackview.CardStackView.CardEventListener"));
                return handle;
            }

            /// <summary>
            /// Releases the global class reference once, then zeroes the field, so a second Dispose
            /// does not delete it again. It runs before base.Dispose, while the object is still in
            /// a known state.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validate runs first. Only then is the handle bound and the class reference built.
            /// </summary>
            public ICardEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference, which is valid only in the current JNI
                // frame.
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                // Promotes it to a global reference so it stays valid after this constructor
                // returns, for later GetMethodID calls.
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                // The local reference is no longer needed once the global one exists, so it is
                // deleted to keep the local reference table small.
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Caches the delegate that Java calls for onCardClicked on a managed listener.
            /// </summary>
            static Delegate? cb_onCardClicked_I;
#pragma warning disable 0169
            /// <summary>
            /// The interface's Register attribute names this handler, so every managed
            /// ICardEventListener gets this callback for onCardClicked.
            /// </summary>
            static Delegate GetOnCardClicked_IHandler ()
            {
                if (cb_onCardClicked_I == null)
                    cb_onCardClicked_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnCardClicked_I);
                return cb_onCardClicked_I;
            }

            /// <summary>
            /// Java calls this when the view reports a click to a managed listener. It finds that
            /// listener and calls OnCardClicked. On the event listener object, that call raises
            /// CardClicked.
            /// </summary>
            static void n_OnCardClicked_I (IntPtr jnienv, IntPtr native__this, int index)
            {
                global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener? __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this!.OnCardClicked (index);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onCardClicked on this wrapped object's class. It is looked up on first
            /// call and reused after that.
            /// </summary>
            IntPtr id_onCardClicked_I;
            /// <summary>
            /// Calls from managed code into a Java listener. It resolves the method lazily against
            /// class_ref, then calls it virtually with the index.
            /// </summary>
            public unsafe void OnCardClicked (int index)
            {
                if (id_onCardClicked_I == IntPtr.Zero)
                    id_onCardClicked_I = JNIEnv.GetMethodID (class_ref, "onCardClicked", "(I)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (index);
                // CallVoidMethod dispatches virtually, so the Java object's own onCardClicked
                // runs.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCardClicked_I, __args);
            }

            /// <summary>
            /// Caches the delegate for onCardDragging with two float arguments.
            /// </summary>
            static Delegate? cb_onCardDragging_FF;
#pragma warning disable 0169
            /// <summary>
            /// Named in the interface's Register attribute for onCardDragging.
            /// </summary>
            static Delegate GetOnCardDragging_FFHandler ()
            {
                if (cb_onCardDragging_FF == null)
                    cb_onCardDragging_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnCardDragging_FF);
                return cb_onCardDragging_FF;
            }

            /// <summary>
            /// Forwards both percentages from Java to the managed listener, in the same x, y order.
            /// </summary>
            static void n_OnCardDragging_FF (IntPtr jnienv, IntPtr native__this, float percentX, float percentY)
            {
                global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener? __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this!.OnCardDragging (percentX, percentY);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onCardDragging, resolved on first use.
            /// </summary>
            IntPtr id_onCardDragging_FF;
            /// <summary>
            /// Packs the two floats into JValues in x, y order to match the (FF)V signature.
            /// </summary>
            public unsafe void OnCardDragging (float percentX, float percentY)
            {
                if (id_onCardDragging_FF == IntPtr.Zero)
                    id_onCardDragging_FF = JNIEnv.GetMethodID (class_ref, "onCardDragging", "(FF)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (percentX);
                __args [1] = new JValue (percentY);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCardDragging_FF, __args);
            }

            /// <summary>
            /// Caches the delegate for the argument-free onCardMovedToOrigin.
            /// </summary>
            static Delegate? cb_onCardMovedToOrigin;
#pragma warning disable 0169
            /// <summary>
            /// Builds the handler once. The runtime asks for it when it registers a managed
            /// listener.
            /// </summary>
            static Delegate GetOnCardMovedToOriginHandler ()
            {
                if (cb_onCardMovedToOrigin == null)
                    cb_onCardMovedToOrigin = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCardMovedToOrigin);
                return cb_onCardMovedToOrigin;
            }

            /// <summary>
            /// Java enters here when a card returns to its starting place. It calls the managed
            /// listener with no data.
            /// </summary>
            static void n_OnCardMovedToOrigin (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener? __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this!.OnCardMovedToOrigin ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onCardMovedToOrigin, cached after the first lookup.
            /// </summary>
            IntPtr id_onCardMovedToOrigin;
            /// <summary>
            /// Uses the CallVoidMethod overload without arguments, because ()V takes none.
            /// </summary>
            public void OnCardMovedToOrigin ()
            {
                if (id_onCardMovedToOrigin == IntPtr.Zero)
                    id_onCardMovedToOrigin = JNIEnv.GetMethodID (class_ref, "onCardMovedToOrigin", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCardMovedToOrigin);
            }

            /// <summary>
            /// Caches the delegate for the argument-free onCardReversed.
            /// </summary>
            static Delegate? cb_onCardReversed;
#pragma warning disable 0169
            /// <summary>
            /// Handler named in the interface's Register attribute for onCardReversed.
            /// </summary>
            static Delegate GetOnCardReversedHandler ()
            {
                if (cb_onCardReversed == null)
                    cb_onCardReversed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCardReversed);
                return cb_onCardReversed;
            }

            /// <summary>
            /// Looks up the managed listener and calls OnCardReversed. On the event listener
            /// object, this raises CardReversed.
            /// </summary>
            static void n_OnCardReversed (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener? __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this!.OnCardReversed ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onCardReversed, resolved lazily.
            /// </summary>
            IntPtr id_onCardReversed;
            /// <summary>
            /// Calls the Java listener's onCardReversed with no arguments.
            /// </summary>
            public void OnCardReversed ()
            {
                if (id_onCardReversed == IntPtr.Zero)
                    id_onCardReversed = JNIEnv.GetMethodID (class_ref, "onCardReversed", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCardReversed);
            }

            /// <summary>
            /// Caches the delegate for onCardSwiped(SwipeDirection).
            /// </summary>
            static Delegate? cb_onCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_;
#pragma warning disable 0169
            /// <summary>
            /// Handler that the interface's Register attribute names for onCardSwiped.
            /// </summary>
            static Delegate GetOnCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_Handler ()
            {
                if (cb_onCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_ == null)
                    cb_onCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_);
                return cb_onCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_;
            }

            /// <summary>
            /// The direction handle from Java is wrapped without ownership transfer, then passed to
            /// the managed listener.
            /// </summary>
            static void n_OnCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_direction)
            {
                global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener? __this = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Com.Pridalin.Android.CardStackView.SwipeDirection? direction = global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.SwipeDirection> (native_direction, JniHandleOwnership.DoNotTransfer)!;
                __this!.OnCardSwiped (direction!);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onCardSwiped, looked up on first call against the object's concrete
            /// class.
            /// </summary>
            IntPtr id_onCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_;
            /// <summary>
            /// Calls a Java listener's onCardSwiped, passing the direction by its handle.
            /// </summary>
            public unsafe void OnCardSwiped (global::Com.Pridalin.Android.CardStackView.SwipeDirection direction)
            {
                if (id_onCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_ == IntPtr.Zero)
                    id_onCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "onCardSwiped", "(Lcom/pridalin/android/cardstackview/SwipeDirection;)V");
                JValue* __args = stackalloc JValue [1];
                // A null direction is sent to Java as a null reference.
                __args [0] = new JValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCardSwiped_Lcom_pridalin_android_cardstackview_SwipeDirection_, __args);
            }
        }

        /// <summary>
        /// Carries the index that onCardClicked received. It is set once in the constructor and
        /// only read afterwards.
        /// </summary>
        public class CardClickedEventArgs : global::System.EventArgs
        {
            public CardClickedEventArgs (int index)
            {
                this.mindex = index;
            }

            /// <summary>
            /// Backing field for Index. Nothing in this class changes it after construction.
            /// </summary>
            int mindex;
            public int Index {
                get {
                    return mindex;
                }
            }
        }

        /// <summary>
        /// Carries the two drag percentages exactly as Java reported them. No scaling or clamping
        /// happens here.
        /// </summary>
        public class CardDraggingEventArgs : global::System.EventArgs
        {
            public CardDraggingEventArgs (float percentX, float percentY)
            {
                this.mpercentX = percentX;
                this.mpercentY = percentY;
            }

            /// <summary>
            /// Horizontal value from onCardDragging, stored unchanged.
            /// </summary>
            float mpercentX;
            public float PercentX {
                get {
                    return mpercentX;
                }
            }

            /// <summary>
            /// Vertical value from onCardDragging, stored unchanged.
            /// </summary>
            float mpercentY;
            public float PercentY {
                get {
                    return mpercentY;
                }
            }
        }

        /// <summary>
        /// Carries the SwipeDirection peer that onCardSwiped received.
        /// </summary>
        public class CardSwipedEventArgs : global::System.EventArgs
        {
            public CardSwipedEventArgs (global::Com.Pridalin.Android.CardStackView.SwipeDirection direction)
            {
                this.mdirection = direction;
            }

            /// <summary>
            /// Holds the same direction wrapper that was passed in. It is not converted to another
            /// type.
            /// </summary>
            global::Com.Pridalin.Android.CardStackView.SwipeDirection mdirection;
            public global::Com.Pridalin.Android.CardStackView.SwipeDirection Direction {
                get {
                    return mdirection;
                }
            }
        }

        /// <summary>
        /// The Java peer class for the event listener object. StartCreateInstance in the
        /// constructor finds it by this name, so the name must stay in step with that call.
        /// </summary>
        [Register ("mono/com/pridalin/android/cardstackview/CardStackView_CardEventListenerImplementor")]
        internal sealed class ICardEventListenerImplementor : global::Java.Lang.Object, global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListener
        {
            /// <summary>
            /// The object passed as sender to every handler. The view's event accessors set it to
            /// the CardStackView, and this field holds it strongly.
            /// </summary>
            object sender;

            /// <summary>
            /// Creates the Java peer through its no-argument constructor. The wrapper takes over
            /// the returned local reference.
            /// </summary>
            public ICardEventListenerImplementor (object sender) : base (
                    global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pridalin/android/cardstackview/CardStackView_CardEventListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                // Finishes the Java construction before sender is stored. A callback that ran
                // during construction would therefore see a null sender.
                global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Multicast delegate for click handlers. The CardClicked accessors change it with +=
            /// and -=.
            /// </summary>
            public global::System.EventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.CardClickedEventArgs>? OnCardClickedHandler;

            /// <summary>
            /// Java reaches this method through n_OnCardClicked. It raises the handlers with a
            /// fresh CardClickedEventArgs.
            /// </summary>
            public void OnCardClicked (int index)
            {
                // Copies the delegate to a local first, so a removal between the null check and
                // the call cannot leave it null.
                var __h = OnCardClickedHandler;
                if (__h != null)
                    __h (sender, new global::Com.Pridalin.Android.CardStackView.CardStackView.CardClickedEventArgs (index));
            }

            /// <summary>
            /// Holds the handlers that the CardDragging accessors attach.
            /// </summary>
            public global::System.EventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.CardDraggingEventArgs>? OnCardDraggingHandler;

            /// <summary>
            /// Builds new event args for each drag callback. Frequent drag reports therefore
            /// allocate one object per call.
            /// </summary>
            public void OnCardDragging (float percentX, float percentY)
            {
                var __h = OnCardDraggingHandler;
                if (__h != null)
                    __h (sender, new global::Com.Pridalin.Android.CardStackView.CardStackView.CardDraggingEventArgs (percentX, percentY));
            }

            /// <summary>
            /// Holds the handlers for CardMovedToOrigin.
            /// </summary>
            public global::System.EventHandler? OnCardMovedToOriginHandler;

            /// <summary>
            /// Raises the handlers with a new, empty EventArgs. No extra data comes with this
            /// event.
            /// </summary>
            public void OnCardMovedToOrigin ()
            {
                var __h = OnCardMovedToOriginHandler;
                if (__h != null)
                    __h (sender, new global::System.EventArgs ());
            }

            /// <summary>
            /// Holds the handlers for CardReversed.
            /// </summary>
            public global::System.EventHandler? OnCardReversedHandler;

            /// <summary>
            /// Raises CardReversed handlers, copying the delegate first as in the other callbacks.
            /// </summary>
            public void OnCardReversed ()
            {
                var __h = OnCardReversedHandler;
                if (__h != null)
                    __h (sender, new global::System.EventArgs ());
            }

            /// <summary>
            /// Holds the handlers for CardSwiped.
            /// </summary>
            public global::System.EventHandler<global::Com.Pridalin.Android.CardStackView.CardStackView.CardSwipedEventArgs>? OnCardSwipedHandler;

            /// <summary>
            /// Wraps the direction from Java in CardSwipedEventArgs and raises the handlers.
            /// </summary>
            public void OnCardSwiped (global::Com.Pridalin.Android.CardStackView.SwipeDirection direction)
            {
                var __h = OnCardSwipedHandler;
                if (__h != null)
                    __h (sender, new global::Com.Pridalin.Android.CardStackView.CardStackView.CardSwipedEventArgs (direction));
            }

            /// <summary>
            /// True only when all five handler fields are null. For example, with CardClicked and
            /// CardSwiped subscribed, removing CardClicked returns false and the listener stays;
            /// removing CardSwiped then returns true, and the remove accessor calls
            /// SetCardEventListener(null).
            /// </summary>
            internal static bool __IsEmpty (global::Com.Pridalin.Android.CardStackView.CardStackView.ICardEventListenerImplementor value)
            {
                return value.OnCardClickedHandler == null && value.OnCardDraggingHandler == null && value.OnCardMovedToOriginHandler == null && value.OnCardReversedHandler == null && value.OnCardSwipedHandler == null;
            }
        }
    }
}
