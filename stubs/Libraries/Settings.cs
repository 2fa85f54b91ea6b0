// Replacement for Xam.Plugins.Settings: values persist in a JSON file named by BRIDAVO_SETTINGS (default LocalApplicationData/BridaVo/settings.json).
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// Every read and write reloads the file under one static lock, and each write creates the
    /// folder and rewrites the whole file; a missing file reads as empty, so getters then return
    /// their defaults.
    /// </summary>
    public interface ISettings
    {
        bool AddOrUpdateValue(string key, string value);
        bool AddOrUpdateValue(string key, float value);
        string GetValueOrDefault(string key, string defaultValue);
        float GetValueOrDefault(string key, float defaultValue);
    }
}

namespace Plugin.Settings
{
    using Plugin.Settings.Abstractions;

    public static class CrossSettings
    {
        public static ISettings Current { get; } = new SettingsImplementation();
    }

    class SettingsImplementation : ISettings
    {
        static readonly object gate = new object();

        static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("BRIDAVO_SETTINGS");
                return string.IsNullOrEmpty(path)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BridaVo", "settings.json")
                    : path;
            }
        }

        static JObject Load(string path)
        {
            return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
        }

        static bool Set(string key, JToken value)
        {
            lock (gate)
            {
                string path = FilePath;
                JObject values = Load(path);
                if (value.Type == JTokenType.Null)
                    values.Remove(key);
                else
                    values[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                File.WriteAllText(path, values.ToString());
                return true;
            }
        }

        static T Get<T>(string key, T defaultValue)
        {
            lock (gate)
            {
                JToken token = Load(FilePath)[key];
                return token == null || token.Type == JTokenType.Null ? defaultValue : token.ToObject<T>();
            }
        }

        public bool AddOrUpdateValue(string key, string value) { return Set(key, value); }

        public bool AddOrUpdateValue(string key, float value) { return Set(key, value); }

        public string GetValueOrDefault(string key, string defaultValue) { return Get(key, defaultValue); }

        public float GetValueOrDefault(string key, float defaultValue) { return Get(key, defaultValue); }
    }
}
