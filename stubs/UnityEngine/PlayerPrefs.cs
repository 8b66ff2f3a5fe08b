// Stands in for the Unity engine's PlayerPrefs: ints, floats and strings by key, kept in memory
// and in a plain text file the host names, one entry a line: type, key and value between tabs.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> entries = new Dictionary<string, object>();
        static string file;

        public static void SetInt(string key, int value)
        {
            entries[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            entries[key] = value;
        }

        public static void SetString(string key, string value)
        {
            entries[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return entries.TryGetValue(key, out object value) && value is int found ? found : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return entries.TryGetValue(key, out object value) && value is float found ? found : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return entries.TryGetValue(key, out object value) && value is string found ? found : defaultValue;
        }

        internal static void Open(string path)
        {
            file = path;
            entries.Clear();
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string[] entry in File.ReadAllLines(path).Select(line => line.Split('\t')).Where(e => e.Length == 3))
            {
                if (entry[0] == "int")
                {
                    entries[entry[1]] = int.Parse(entry[2], CultureInfo.InvariantCulture);
                }
                if (entry[0] == "float")
                {
                    entries[entry[1]] = float.Parse(entry[2], CultureInfo.InvariantCulture);
                }
                if (entry[0] == "string")
                {
                    entries[entry[1]] = entry[2];
                }
            }
        }

        /// <summary>
        /// Nothing reaches the file until the host calls Write. Unity's PlayerPrefs writes on
        /// PlayerPrefs.Save and when the application quits.
        /// </summary>
        internal static void Write()
        {
            File.WriteAllLines(file, entries.Select(e => (e.Value is int ? "int" : e.Value is float ? "float" : "string")
                + "\t" + e.Key + "\t" + string.Format(CultureInfo.InvariantCulture, "{0}", e.Value)));
        }
    }
}
