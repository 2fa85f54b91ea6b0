// Replacement for I18NPortable: locales from embedded "Locales.<locale>.txt" resources ("key = value" lines, "#" comments).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace I18NPortable
{
    /// <summary>
    /// Init rebuilds every per-locale table from the assembly's resources, then sets Locale from
    /// the current UI language. An unknown locale switches to the fallback, which Init honours only
    /// if set beforehand, else to an empty table, so Translate then returns each key unchanged.
    /// </summary>
    public interface II18N
    {
        string Locale { get; set; }
        II18N SetFallbackLocale(string locale);
        II18N Init(Assembly hostAssembly);
        string Translate(string key);
    }

    public class I18N : II18N
    {
        public static II18N Current { get; } = new I18N();

        readonly Dictionary<string, Dictionary<string, string>> locales = new Dictionary<string, Dictionary<string, string>>();
        Dictionary<string, string> table = new Dictionary<string, string>();
        string locale, fallback;

        public string Locale
        {
            get { return locale; }
            set
            {
                string l = value?.ToLowerInvariant();
                if (l == null || !locales.ContainsKey(l))
                {
                    l = fallback != null && locales.ContainsKey(fallback) ? fallback : l;
                }
                locale = l;
                table = l != null && locales.TryGetValue(l, out var t) ? t : new Dictionary<string, string>();
            }
        }

        public II18N SetFallbackLocale(string locale)
        {
            fallback = locale?.ToLowerInvariant();
            return this;
        }

        public II18N Init(Assembly hostAssembly)
        {
            locales.Clear();
            foreach (string name in hostAssembly.GetManifestResourceNames())
            {
                int at = name.IndexOf("Locales.", StringComparison.Ordinal);
                if (at < 0 || (at > 0 && name[at - 1] != '.') || !name.EndsWith(".txt", StringComparison.Ordinal))
                    continue;
                string l = name.Substring(at + 8, name.Length - at - 12).ToLowerInvariant();
                var t = new Dictionary<string, string>();
                using (var reader = new StreamReader(hostAssembly.GetManifestResourceStream(name)))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        int eq = line.IndexOf('=');
                        if (line.StartsWith("#") || eq <= 0)
                            continue;
                        t[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    }
                }
                locales[l] = t;
            }
            Locale = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            return this;
        }

        public string Translate(string key)
        {
            return key != null && table.TryGetValue(key, out var text) ? text : key;
        }
    }

    public static class Extensions
    {
        public static string Translate(this string key)
        {
            return I18N.Current.Translate(key);
        }
    }
}
