// A stand-in for the Unity engine's PlayerPrefs, not Unity itself: int, float and string values by
// key, kept in the file that the host names, or in memory when it names none.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string path;

        /// <summary>Reads the saved values from the file, or starts empty in memory when path is null.</summary>
        public static void Use(string file)
        {
            path = file;
            values.Clear();
            if (path == null || !File.Exists(path)) return;
            foreach (string[] v in File.ReadAllLines(path).Select(l => l.Split('\t')))
                values[v[1]] = v[0] == "i" ? int.Parse(v[2]) : v[0] == "f" ? float.Parse(v[2], CultureInfo.InvariantCulture) : (object)v[2];
        }

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static IEnumerable<string> Keys { get { return values.Keys.OrderBy(k => k); } }

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        static void Set(string key, object value)
        {
            values[key] = value;
            if (path == null) return;
            File.WriteAllLines(path, values.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t"
                + (p.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : p.Value)));
        }

        public static string Show(string key) { return key + " = " + (values[key] is float f ? f.ToString(CultureInfo.InvariantCulture) : values[key]); }
    }
}
