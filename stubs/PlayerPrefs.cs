// Stands in for the Unity engine's saved preferences: kept in memory for the life of the process.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        /// <summary>Every saved key and value, for the host to print.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All { get { return values; } }

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
