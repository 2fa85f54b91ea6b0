// Stand-in for Mono.Android's Android.Runtime: Register/GeneratedEnum attributes, JNIEnv over the process-wide handle table, JValue, JavaList, JavaCast.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public RegisterAttribute(string name, string signature, string connector) : this(name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
		{
			if (instance == null)
				return null;
			// Only the managed type is tested here, so an instance whose .NET class doesn't
			// implement TResult throws. Mono.Android's JavaCast checks the Java-side type instead
			// and can wrap the same handle in a new TResult.
			return instance as TResult ?? throw new InvalidCastException($"Unable to convert instance of type '{instance.GetType()}' to type '{typeof(TResult)}'.");
		}
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
		{
		}
	}

	[StructLayout(LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset(0)] JniArgumentValue value;

		public JValue(int value) { this.value = new JniArgumentValue(value); }
		public JValue(float value) { this.value = new JniArgumentValue(value); }
		public JValue(IntPtr value) { this.value = new JniArgumentValue(value); }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// The delegate comes back unchanged in this stub, while Mono.Android's version wraps it so
		/// that managed exceptions are passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		static JavaObject Java(IntPtr jobject) => (JavaObject)JniHandles.Java(jobject);

		public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters)
			=> JavaClass.For(jniClassName).New().Handle;

		public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				Java(instance).Construct(signature, JniHandles.Args(signature, (JniArgumentValue*)p));
		}

		public static IntPtr GetObjectClass(IntPtr jobject) => Java(jobject).Class.Handle;
		public static string GetClassNameFromInstance(IntPtr jobject) => Java(jobject).Class.Name.Replace('/', '.');
		/// <summary>
		/// This stub hands back the same handle, and both Delete methods below do nothing. Real JNI
		/// makes a separate reference that stays valid until it is deleted.
		/// </summary>
		public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;

		public static void DeleteGlobalRef(IntPtr jobject)
		{
		}

		public static void DeleteLocalRef(IntPtr jobject)
		{
		}

		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
		{
			var name = ((JavaClass)JniHandles.Java(clazz)).Name;
			if (JniHandles.Java(obj) is JavaObject j && j.Class.Name == name)
				return true;
			var type = JniHandles.Managed(obj, typeof(object))?.GetType();
			return type != null && new[] { type }.Concat(type.GetInterfaces()).Any(t => t.GetCustomAttributes(typeof(RegisterAttribute), true).Any(r => ((RegisterAttribute)r).Name == name));
		}

		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JniHandles.Of(name + "." + signature);

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var id = (string)JniHandles.Java(jmethod);
			Java(jobject).Invoke(id, JniHandles.Args(id, (JniArgumentValue*)parms));
		}

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => CallVoidMethod(jobject, jmethod, null);

		public static IntPtr NewString(string text) => JniHandles.Of(text);
		public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;

		/// <summary>
		/// transfer is ignored in this stub; with TransferLocalRef, Mono.Android also deletes the
		/// local reference after copying.
		/// </summary>
		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var items = (IntPtr[])JniHandles.Java(array_ptr);
			if (items == null)
				return null;
			var array = Array.CreateInstance(element_type, items.Length);
			for (int i = 0; i < items.Length; i++)
				array.SetValue(JniHandles.Managed(items[i], element_type), i);
			return array;
		}
	}

	public class JavaList : Java.Lang.Object
	{
		public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
			=> (JniHandles.Java(handle) as List<IntPtr>)?.Select(h => JniHandles.Managed(h, typeof(Java.Lang.Object))).ToList();

		public static IntPtr ToLocalJniHandle(IList items)
			=> items == null ? IntPtr.Zero : JniHandles.Of(items.Cast<object>().Select(JniHandles.Of).ToList());
	}

	public class JavaList<T> : JavaList
	{
		public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
			=> (JniHandles.Java(handle) as List<IntPtr>)?.Select(h => (T)JniHandles.Managed(h, typeof(T))).ToList();

		public static IntPtr ToLocalJniHandle(IList<T> items) => ToLocalJniHandle((IList)items?.ToList());
	}
}
