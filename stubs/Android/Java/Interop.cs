// Stand-in for Java.Interop (JniPeerMembers and friends): member calls of binding classes are dispatched to the Java side written in C# (stubs/Android/Binding).
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
	}

	public struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	[StructLayout(LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		/// <summary>
		/// Only boolean, int, float and reference slots exist here; the library struct also has
		/// byte, char, short, long and double constructors.
		/// </summary>
		[FieldOffset(0)] internal bool z;
		[FieldOffset(0)] internal int i;
		[FieldOffset(0)] internal float f;
		[FieldOffset(0)] internal IntPtr l;

		public JniArgumentValue(bool value) : this() { z = value; }
		public JniArgumentValue(int value) : this() { i = value; }
		public JniArgumentValue(float value) : this() { f = value; }
		public JniArgumentValue(IntPtr value) : this() { l = value; }
	}

	public class JniType
	{
		internal JniType(IntPtr classHandle)
		{
			PeerReference = new JniObjectReference(classHandle);
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		JniType type;

		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods(this);
			InstanceFields = new JniInstanceFields();
			StaticMethods = new JniStaticMethods(this);
			StaticFields = new JniStaticFields(this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType(Class.Handle);
		public JniInstanceMethods InstanceMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }
		internal JavaClass Class => JavaClass.For(JniPeerTypeName);

		static JavaObject Self(IJavaPeerable self) => (JavaObject)JniHandles.Java(((IJavaObject)self).Handle);

		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods(JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
				=> new JniObjectReference(members.Class.New().Handle);

			public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
				=> Self(self).Construct(constructorSignature, JniHandles.Args(constructorSignature, parameters));

			object Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> Self(self).Invoke(encodedMember, JniHandles.Args(encodedMember, parameters));

			public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
			public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters);
			public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (float)Call(encodedMember, self, parameters);
			public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> new JniObjectReference(JniHandles.Of(Call(encodedMember, self, parameters)));
		}

		public sealed class JniInstanceFields
		{
			/// <summary>
			/// Fields live in a dictionary on each Java-side object, keyed by encoded member, not
			/// in a Java object; a field never set reads as default.
			/// </summary>
			static T Get<T>(string encodedMember, IJavaPeerable self)
				=> Self(self).Fields.TryGetValue(encodedMember, out var v) ? (T)v : default;

			static void Set(string encodedMember, IJavaPeerable self, object value) => Self(self).Fields[encodedMember] = value;

			public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => Get<bool>(encodedMember, self);
			public int GetInt32Value(string encodedMember, IJavaPeerable self) => Get<int>(encodedMember, self);
			public float GetSingleValue(string encodedMember, IJavaPeerable self) => Get<float>(encodedMember, self);
			public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => new JniObjectReference(Get<IntPtr>(encodedMember, self));
			public void SetValue(string encodedMember, IJavaPeerable self, int value) => Set(encodedMember, self, value);
			public void SetValue(string encodedMember, IJavaPeerable self, bool value) => Set(encodedMember, self, value);
			public void SetValue(string encodedMember, IJavaPeerable self, float value) => Set(encodedMember, self, value);
			public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Set(encodedMember, self, value.Handle);
		}

		/// <summary>
		/// Only object, double and float static calls are offered, a subset of the library's typed
		/// Invoke methods.
		/// </summary>
		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods(JniPeerMembers members)
			{
				this.members = members;
			}

			object Call(string encodedMember, JniArgumentValue* parameters)
				=> members.Class.InvokeStatic(encodedMember, JniHandles.Args(encodedMember, parameters));

			public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => new JniObjectReference(JniHandles.Of(Call(encodedMember, parameters)));
			public double InvokeDoubleMethod(string encodedMember, JniArgumentValue* parameters) => (double)Call(encodedMember, parameters);
			public float InvokeSingleMethod(string encodedMember, JniArgumentValue* parameters) => (float)Call(encodedMember, parameters);
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields(JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference GetObjectValue(string encodedMember) => new JniObjectReference(JniHandles.Of(members.Class.GetStatic(encodedMember)));
		}
	}

	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null)
			{
				impl = creator();
				implementor = new WeakReference(impl, true);
				setListener(impl);
			}
			add(impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl)
				return;
			remove(impl);
			if (empty(impl))
			{
				unsetListener(impl);
				implementor = null;
			}
		}
	}
}
