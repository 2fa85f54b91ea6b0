// Stand-in for the JVM side of Java.Interop: one process-wide table of handles, Java-side objects and classes, and calls from Java into managed peers through their [Register] connectors.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	internal static class JniHandles
	{
		sealed class Entry
		{
			internal Java.Lang.Object Peer;
			internal object Java;
		}

		static readonly Dictionary<IntPtr, Entry> table = new Dictionary<IntPtr, Entry>();
		static long last = 0x1000;

		internal static IntPtr Add(Java.Lang.Object peer, object java)
		{
			lock (table)
			{
				// Handles are counter values that start past 0x1000 and step by four, and no entry
				// is ever removed, unlike JNI references, which are deleted.
				var h = new IntPtr(last += 4);
				table[h] = new Entry { Peer = peer, Java = java };
				return h;
			}
		}

		internal static void Bind(IntPtr h, Java.Lang.Object peer)
		{
			lock (table)
			{
				if (!table.TryGetValue(h, out var e))
					table[h] = e = new Entry();
				e.Peer = peer;
			}
		}

		static Entry Get(IntPtr h)
		{
			lock (table)
				return h != IntPtr.Zero && table.TryGetValue(h, out var e) ? e : null;
		}

		// What Java code sees behind a handle: the Java-side object, or the managed object itself when it has none.
		internal static object Java(IntPtr h)
		{
			var e = Get(h);
			return e?.Java ?? e?.Peer;
		}

		internal static object Managed(IntPtr h, Type t)
		{
			var e = Get(h);
			if (e == null)
				return null;
			if (e.Peer != null || e.Java is not JavaObject j)
				return e.Peer ?? e.Java;
			var type = JavaClass.ManagedType(j.Class.Name);
			if (type == null || !t.IsAssignableFrom(type))
				type = t.IsInterface || t.IsAbstract ? t.Assembly.GetType(t.FullName + "Invoker") : t;
			return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { h, JniHandleOwnership.DoNotTransfer }, null);
		}

		internal static IntPtr Of(object o) => o switch
		{
			null => IntPtr.Zero,
			IntPtr h => h,
			JavaObject j => j.Handle,
			JavaClass c => c.Handle,
			IJavaObject p => p.Handle,
			_ => Add(null, o),
		};

		// Arguments of a JNI call, boxed by the signature "name.(params)ret": primitives as values, objects as handles.
		internal static unsafe object[] Args(string signature, JniArgumentValue* a)
		{
			var list = new List<object>();
			int i = signature.IndexOf('(') + 1;
			while (signature[i] != ')')
			{
				var c = signature[i];
				var v = a[list.Count];
				list.Add(c switch { 'Z' => v.z, 'I' => v.i, 'F' => v.f, _ => (object)v.l });
				while (signature[i] == '[')
					i++;
				i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
			}
			return list.ToArray();
		}

		// A Java call on the object behind a handle.
		internal static object Call(IntPtr target, string encodedMember, params object[] args)
			=> Java(target) is JavaObject j ? j.Invoke(encodedMember, args) : CallManaged(target, encodedMember, args);

		// Java calling a method that a managed peer implements: found by its [Register(name, signature, connector)].
		internal static object CallManaged(IntPtr target, string encodedMember, object[] args)
		{
			var peer = Get(target)?.Peer ?? throw new MissingMethodException(encodedMember);
			int dot = encodedMember.IndexOf('.');
			string name = encodedMember.Substring(0, dot), signature = encodedMember.Substring(dot + 1);
			var types = new[] { peer.GetType() }.Concat(peer.GetType().GetInterfaces());
			for (var t = peer.GetType().BaseType; t != null; t = t.BaseType)
				types = types.Append(t);
			foreach (var t in types)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var r = m.GetCustomAttribute<RegisterAttribute>();
					if (r == null || r.Name != name || r.Signature != signature || string.IsNullOrEmpty(r.Connector))
						continue;
					var parts = r.Connector.Split(':', 2);
					var owner = parts.Length > 1 ? Type.GetType(parts[1].Replace('/', '+'), true) : t;
					var handler = (Delegate)owner.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
					// The JNIEnv argument is passed as zero, where a real JNI call hands the
					// connector's delegate a live environment pointer.
					return handler.DynamicInvoke(new object[] { IntPtr.Zero, target }.Concat(args).ToArray());
				}
			throw new MissingMethodException(peer.GetType().FullName, encodedMember);
		}
	}

	// A Java-side object. This base is the Java callable wrapper of a managed class: its methods run in the managed peer.
	internal class JavaObject
	{
		internal readonly JavaClass Class;
		internal readonly IntPtr Handle;
		internal readonly Dictionary<string, object> Fields = new Dictionary<string, object>();

		internal JavaObject(JavaClass cls)
		{
			Class = cls;
			Handle = JniHandles.Add(null, this);
		}

		internal Java.Lang.Object Peer => (Java.Lang.Object)JniHandles.Managed(Handle, typeof(Java.Lang.Object));

		internal virtual void Construct(string signature, object[] args)
		{
		}

		internal virtual object Invoke(string encodedMember, object[] args) => JniHandles.CallManaged(Handle, encodedMember, args);
	}

	internal class JavaClass
	{
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
		static readonly Dictionary<string, Type> managedTypes = new Dictionary<string, Type>();
		readonly Func<JavaClass, JavaObject> create;
		internal readonly string Name;
		internal readonly IntPtr Handle;

		internal JavaClass(string name, Func<JavaClass, JavaObject> create = null)
		{
			Name = name;
			this.create = create;
			Handle = JniHandles.Add(null, this);
		}

		internal static JavaClass For(string name)
		{
			lock (classes)
			{
				// Any class name is accepted, an unknown one getting a plain JavaClass, where JNI
				// FindClass fails with NoClassDefFoundError.
				if (!classes.TryGetValue(name, out var c))
					classes[name] = c = Com.Pridalin.Android.CardStackView.JavaSide.Define(name) ?? new JavaClass(name);
				return c;
			}
		}

		internal JavaObject New() => create?.Invoke(this) ?? new JavaObject(this);
		internal virtual object GetStatic(string encodedMember) => throw new MissingFieldException(Name, encodedMember);
		internal virtual object InvokeStatic(string encodedMember, object[] args) => throw new MissingMethodException(Name, encodedMember);

		// The managed peer class bound to a Java class name by [Register(name, DoNotGenerateAcw = true)].
		internal static Type ManagedType(string name)
		{
			lock (managedTypes)
			{
				if (!managedTypes.TryGetValue(name, out var type))
					managedTypes[name] = type = AppDomain.CurrentDomain.GetAssemblies()
						.Where(a => a == typeof(JavaClass).Assembly || a.GetReferencedAssemblies().Any(n => n.Name == "Mono.Android"))
						.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
						.FirstOrDefault(x => !x.IsInterface && x.GetCustomAttribute<RegisterAttribute>(false) is { DoNotGenerateAcw: true } r && r.Name == name);
				return type;
			}
		}
	}
}

namespace Java.Interop
{
	internal sealed class JavaEnum : JavaObject
	{
		internal readonly string Name;

		internal JavaEnum(JavaClass cls, string name) : base(cls)
		{
			Name = name;
		}
	}

	// A Java enum class: its constants are static fields "NAME.Lpkg/Type;", with values() and valueOf(String).
	internal sealed class JavaEnumClass : JavaClass
	{
		readonly JavaEnum[] constants;

		internal JavaEnumClass(string name, params string[] names) : base(name)
		{
			constants = names.Select(n => new JavaEnum(this, n)).ToArray();
		}

		/// <summary>
		/// An unknown name throws System.ArgumentException, not the
		/// Java.Lang.IllegalArgumentException that Mono.Android raises when Java's valueOf fails.
		/// </summary>
		internal JavaEnum this[string name] => constants.FirstOrDefault(c => c.Name == name) ?? throw new ArgumentException("No enum constant " + Name + "." + name);

		internal override object GetStatic(string encodedMember) => this[encodedMember.Substring(0, encodedMember.IndexOf('.'))];

		internal override object InvokeStatic(string encodedMember, object[] args) => encodedMember.StartsWith("values.")
			? constants.Select(c => c.Handle).ToArray()
			: this[(string)JniHandles.Java((IntPtr)args[0])];
	}
}
