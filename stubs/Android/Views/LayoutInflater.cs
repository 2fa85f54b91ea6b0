// Stand-in for Mono.Android's Android.Views.LayoutInflater: builds views from Resources/layout/<name>.xml (include and merge too).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml.Linq;
using Android.Content;
using Android.Host;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		LayoutInflater(Context context) => Context = context;

		public Context Context { get; }

		public static LayoutInflater From(Context context) => new LayoutInflater(context);

		public virtual View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

		/// <summary>
		/// When attachToRoot is false, the root is ignored entirely; Android still uses it to give
		/// the returned view its layout params.
		/// </summary>
		public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var top = XDocument.Load(AppResources.LayoutFile(resource)).Root;
			if (top.Name.LocalName == "merge")
			{
				if (root == null || !attachToRoot)
					throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				AddChildren(top, root);
				return root;
			}
			var view = Build(top);
			if (root == null || !attachToRoot)
				return view;
			root.AddView(view);
			return root;
		}

		View Build(XElement e)
		{
			var name = e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName;
			var type = Resolve(name) ?? throw new InflateException("Error inflating class " + name);
			var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(IAttributeSet) }, null)
				?? throw new InflateException("Error inflating class " + name + ": no (Context, IAttributeSet) constructor");
			var attrs = new XmlAttributeSet(e);
			View view;
			try
			{
				view = (View)ctor.Invoke(new object[] { Context, attrs });
			}
			catch (TargetInvocationException x)
			{
				ExceptionDispatchInfo.Capture(x.InnerException).Throw();
				throw;
			}
			view.Context ??= Context;
			if (!view.Applied)
				view.Apply(attrs);
			if (view is ViewGroup group)
				AddChildren(e, group);
			return view;
		}

		void AddChildren(XElement parent, ViewGroup group)
		{
			foreach (var e in parent.Elements())
			{
				// A <requestFocus> element is dropped here, while Android gives its parent view
				// focus.
				if (e.Name.LocalName == "requestFocus")
					continue;
				if (e.Name.LocalName != "include")
				{
					group.AddView(Build(e));
					continue;
				}
				var layout = (string)e.Attribute("layout") ?? throw new InflateException("<include> without layout");
				var id = AppResources.IdOf("layout", XmlAttributeSet.RefName(layout));
				if (id == 0)
					throw new InflateException("You must specify a valid layout reference: " + layout);
				var top = XDocument.Load(AppResources.LayoutFile(id)).Root;
				if (top.Name.LocalName == "merge")
				{
					AddChildren(top, group);
					continue;
				}
				var view = Build(top);
				new XmlAttributeSet(e).ApplyInclude(view);
				group.AddView(view);
			}
		}

		// Android names map to Android.Widget/Android.Views; others are .NET full names (any case) or [Register] Java names.
		static Type Resolve(string name)
		{
			lock (types)
			{
				if (types.TryGetValue(name, out var t))
					return t;
				var own = typeof(View).Assembly;
				if (!name.Contains('.'))
					t = own.GetType("Android.Widget." + name) ?? own.GetType("Android.Views." + name);
				else
				{
					var java = name.Replace('.', '/');
					t = ViewAssemblies().SelectMany(Types)
						.Where(x => typeof(View).IsAssignableFrom(x))
						.OrderBy(x => x.FullName == name ? 0 : 1)
						.FirstOrDefault(x => string.Equals(x.FullName, name, StringComparison.OrdinalIgnoreCase)
							|| x.GetCustomAttribute<RegisterAttribute>(false)?.Name == java);
				}
				if (t != null && !typeof(View).IsAssignableFrom(t))
					t = null;
				return types[name] = t;
			}
		}

		// Mono.Android and the assemblies built on it, loaded ones and those they reference (not yet loaded until used).
		static IEnumerable<Assembly> ViewAssemblies()
		{
			var own = typeof(View).Assembly;
			var seen = new Dictionary<string, Assembly>();
			var todo = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			while (todo.Count > 0)
			{
				var a = todo.Dequeue();
				if (a.IsDynamic || seen.ContainsKey(a.FullName) || (a != own && a.GetReferencedAssemblies().All(r => r.Name != own.GetName().Name)))
					continue;
				seen[a.FullName] = a;
				foreach (var r in a.GetReferencedAssemblies())
				{
					try
					{
						todo.Enqueue(Assembly.Load(r));
					}
					catch (System.IO.IOException)
					{
					}
				}
			}
			return seen.Values;
		}

		static IEnumerable<Type> Types(Assembly a)
		{
			try
			{
				return a.GetTypes();
			}
			catch (ReflectionTypeLoadException x)
			{
				return x.Types.Where(t => t != null);
			}
		}
	}

	// The attributes of one layout element, read by the views' (Context, IAttributeSet) constructors.
	internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
	{
		const string AndroidNs = "http://schemas.android.com/apk/res/android";
		readonly XElement element;

		internal XmlAttributeSet(XElement element) => this.element = element;

		internal string this[string name] => (string)element.Attribute(XName.Get(name, AndroidNs));

		public string GetAttributeValue(string ns, string name) => (string)element.Attribute(XName.Get(name, ns ?? ""));

		internal int IdOf(string value)
		{
			if (value.StartsWith("@android:id/"))
				return -1;
			var id = AppResources.IdOf("id", RefName(value));
			return id != 0 ? id : throw new InflateException("Unknown id " + value + " in <" + element.Name.LocalName + ">");
		}

		internal string String(string name)
		{
			var v = this[name];
			return v == null ? null : AppResources.ResolveString(v);
		}

		// An include's own id and visibility override those of the included root.
		internal void ApplyInclude(View view)
		{
			// Android also lets the include's layout_width and layout_height replace those of the
			// included root; only id and visibility are copied here.
			if (this["id"] != null)
				view.Id = IdOf(this["id"]);
			if (this["visibility"] != null)
				view.Visibility = this["visibility"] == "gone" ? ViewStates.Gone : this["visibility"] == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
		}

		// "@+id/x", "@drawable/x" -> "x"; literal values stay as they are.
		internal static string RefName(string value) => value.StartsWith("@") ? value.Substring(value.IndexOf('/') + 1) : value;
	}
}
