// Stand-in for Android's resource table: ids from the app's Resource class, values and files from the Resources folder beside the app.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Host
{
	internal static class AppResources
	{
		static Assembly app;
		static Dictionary<int, (string Kind, string Name)> names;
		static Dictionary<string, int> ids;
		static Dictionary<string, XElement> values;

		internal static Assembly App
		{
			get => app ??= AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetTypes().Any(t => t.IsDefined(typeof(Android.App.ApplicationAttribute), false)))
				?? throw new InvalidOperationException("No app assembly with [Application] is loaded");
			set { app = value; names = null; values = null; }
		}

		internal static string Folder => Path.GetDirectoryName(App.Location);
		internal static string Dir => Path.Combine(Folder, "Resources");

		static void Load()
		{
			if (names != null)
				return;
			var n = new Dictionary<int, (string, string)>();
			var i = new Dictionary<string, int>();
			var resource = App.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
			foreach (var nested in resource?.GetNestedTypes() ?? Type.EmptyTypes)
			{
				var kind = nested.Name.ToLowerInvariant() switch { "animation" => "anim", "dimension" => "dimen", "attribute" => "attr", var k => k };
				foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
				{
					int v = (int)f.GetValue(null);
					i[kind + "/" + f.Name] = v;
					if (!n.ContainsKey(v) || kind == "id")
						n[v] = (kind, f.Name);
				}
			}
			ids = i;
			names = n;
		}

		internal static string NameOf(int id)
		{
			Load();
			// An id not in the app's Resource class gives "0x" and its hex digits here, where
			// Android's getResourceEntryName throws Resources.NotFoundException.
			return names.TryGetValue(id, out var e) ? e.Name : "0x" + id.ToString("x");
		}

		internal static int IdOf(string kind, string name)
		{
			Load();
			return ids.TryGetValue((kind == "animation" ? "anim" : kind) + "/" + name, out var v) ? v : 0;
		}

		static string NameOf(int id, string kind)
		{
			Load();
			var hit = ids.FirstOrDefault(p => p.Value == id && p.Key.StartsWith(kind + "/", StringComparison.Ordinal));
			return hit.Key?.Substring(kind.Length + 1) ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
		}

		internal static string LayoutFile(int layoutId) => FileOf("layout", NameOf(layoutId, "layout"));
		internal static string AnimatorFile(int id) => FileOf("animator", NameOf(id, "animator"));
		internal static string RawFile(int id) => FileOf("raw", NameOf(id, "raw"));

		static string FileOf(string folder, string name)
		{
			var dir = Path.Combine(Dir, folder);
			// Only the unqualified folder is searched, and the first file with that name and any
			// extension wins; Android would also choose among qualified folders such as
			// layout-land by the device's configuration.
			var file = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault() : null;
			return file ?? throw new Android.Content.Res.Resources.NotFoundException("File res/" + folder + "/" + name + " not found");
		}

		/// <summary>values/*.xml by "kind/name" (string, string-array, color...), overridden by values-&lt;language&gt;.</summary>
		static XElement Value(string kind, string name)
		{
			if (values == null)
			{
				var v = new Dictionary<string, XElement>();
				// Only the plain values folder and one named by the two-letter UI language are
				// read, later entries overriding earlier ones; Android also matches region,
				// density and other qualifiers and falls back through them.
				foreach (var folder in new[] { "values", "values-" + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName })
					if (Directory.Exists(Path.Combine(Dir, folder)))
						foreach (var file in Directory.GetFiles(Path.Combine(Dir, folder), "*.xml"))
							foreach (var e in XDocument.Load(file).Root.Elements())
								v[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e;
				values = v;
			}
			return values.TryGetValue(kind + "/" + name, out var x) ? x : throw new Android.Content.Res.Resources.NotFoundException("@" + kind + "/" + name);
		}

		static string Text(XElement e)
		{
			var s = e.Value.Trim();
			if (s.Length > 1 && s[0] == '"' && s[^1] == '"')
				s = s[1..^1];
			return s.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
		}

		internal static string ResolveString(string valueOrRef)
		{
			if (valueOrRef == null || !valueOrRef.StartsWith("@string/", StringComparison.Ordinal))
				return valueOrRef;
			return ResolveString(Text(Value("string", valueOrRef.Substring(8))));
		}

		internal static string GetString(int id) => ResolveString("@string/" + NameOf(id, "string"));

		internal static string[] GetStringArray(int arrayId)
		{
			var name = NameOf(arrayId, "array");
			XElement e;
			try { e = Value("string-array", name); }
			catch (Android.Content.Res.Resources.NotFoundException) { e = Value("array", name); }
			return e.Elements("item").Select(i => ResolveString(Text(i))).ToArray();
		}

		internal static int GetColor(int colorId) => ParseColor(Text(Value("color", NameOf(colorId, "color"))));

		static int ParseColor(string s)
		{
			if (s.StartsWith("@color/", StringComparison.Ordinal))
				return ParseColor(Text(Value("color", s.Substring(7))));
			var hex = s.TrimStart('#');
			if (hex.Length <= 4)
				hex = string.Concat(hex.Select(c => new string(c, 2)));
			uint v = uint.Parse(hex, NumberStyles.HexNumber);
			return (int)(hex.Length == 6 ? 0xFF000000 | v : v);
		}

		/// <summary>Package name, versionCode and versionName of AndroidManifest.xml beside the app.</summary>
		internal static (string Package, int VersionCode, string VersionName) Manifest
		{
			get
			{
				var root = XDocument.Load(Path.Combine(Folder, "AndroidManifest.xml")).Root;
				XNamespace android = "http://schemas.android.com/apk/res/android";
				return ((string)root.Attribute("package"), (int?)root.Attribute(android + "versionCode") ?? 0, (string)root.Attribute(android + "versionName"));
			}
		}
	}
}
