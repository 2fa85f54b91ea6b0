/*
 * Adds static entry points that each forward their arguments to the matching static method of the
 * Java Util class and return its result, with no computation done in managed code. The arguments
 * are packed into a stack-allocated JniArgumentValue array whose order must match the parameter
 * letters of the JNI signature. Object results are wrapped together with ownership of the returned
 * local reference.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Java.Lang;
using System;

namespace Com.Pridalin.Android.CardStackView.Internal
{
    public partial class Util
    {
        [Register("getQuadrant", "(FFFF)Lcom/pridalin/android/cardstackview/internal/Quadrant;", "")]
        public static unsafe global::Com.Pridalin.Android.CardStackView.Internal.Quadrant GetQuadrant(float x1, float y1, float x2, float y2)
        {
            // (FFFF) means four float parameters, and the part after the closing parenthesis is
            // the return type, here a Quadrant object.
            const string __id = "getQuadrant.(FFFF)Lcom/pridalin/android/cardstackview/internal/Quadrant;";
            try
            {
                // Slots 0 to 3 carry x1, y1, x2 and y2 in that order. Since all four are float,
                // swapping two would put them in the wrong Java parameters without any error.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                __args[0] = new global::Java.Interop.JniArgumentValue(x1);
                __args[1] = new global::Java.Interop.JniArgumentValue(y1);
                __args[2] = new global::Java.Interop.JniArgumentValue(x2);
                __args[3] = new global::Java.Interop.JniArgumentValue(y2);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // The ! only silences the nullable warning, and no null check is made here.
                return global::Java.Lang.Object.GetObject<global::Com.Pridalin.Android.CardStackView.Internal.Quadrant>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
            }
        }

        [Register("getRadian", "(FFFF)D", "")]
        public static unsafe double GetRadian(float x1, float y1, float x2, float y2)
        {
            const string __id = "getRadian.(FFFF)D";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                __args[0] = new global::Java.Interop.JniArgumentValue(x1);
                __args[1] = new global::Java.Interop.JniArgumentValue(y1);
                __args[2] = new global::Java.Interop.JniArgumentValue(x2);
                __args[3] = new global::Java.Interop.JniArgumentValue(y2);
                // The D return type means the Java double comes back as a plain value, with no
                // reference to free.
                var __rm = _members.StaticMethods.InvokeDoubleMethod(__id, __args);
                return __rm;
            }
            finally
            {
            }
        }

        [Register("getTargetPoint", "(FFFF)Landroid/graphics/Point;", "")]
        public static unsafe global::Android.Graphics.Point GetTargetPoint(float x1, float y1, float x2, float y2)
        {
            const string __id = "getTargetPoint.(FFFF)Landroid/graphics/Point;";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                __args[0] = new global::Java.Interop.JniArgumentValue(x1);
                __args[1] = new global::Java.Interop.JniArgumentValue(y1);
                __args[2] = new global::Java.Interop.JniArgumentValue(x2);
                __args[3] = new global::Java.Interop.JniArgumentValue(y2);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // The result is wrapped as android.graphics.Point, and the wrapper owns the
                // returned local reference.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
            }
        }



        [Register("toPx", "(Landroid/content/Context;F)F", "")]
        public static unsafe float ToPx(global::Android.Content.Context context, float dp)
        {
            const string __id = "toPx.(Landroid/content/Context;F)F";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // A null context is sent as a zero handle; otherwise the Java object behind the
                // Context wrapper is passed.
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(dp);
                var __rm = _members.StaticMethods.InvokeSingleMethod(__id, __args);
                return __rm;
            }
            finally
            {
                // KeepAlive keeps context reachable until the Java call returns, so the wrapper
                // cannot be collected and its handle released while toPx is still using it.
                System.GC.KeepAlive(context);
            }
        }
    }
}
