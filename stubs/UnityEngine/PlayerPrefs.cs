// Stand-in for Unity's PlayerPrefs: int, float and string values by key, each kept with its type,
// loaded from and saved to one file that the host names.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> valores = new Dictionary<string, object>();
        /// <summary>Host side: the file the values are loaded from and saved to; null keeps them in memory.</summary>
        public static string FilePath;

        static T Le<T>(string key, T padrao) => valores.TryGetValue(key, out object v) && v is T t ? t : padrao;

        public static int GetInt(string key, int defaultValue = 0) => Le(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Le(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Le(key, defaultValue);
        public static void SetInt(string key, int value) => valores[key] = value;
        public static void SetFloat(string key, float value) => valores[key] = value;
        public static void SetString(string key, string value) => valores[key] = value;
        public static bool HasKey(string key) => valores.ContainsKey(key);
        public static void DeleteAll() => valores.Clear();

        class Arquivo
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        public static void Save()
        {
            if (FilePath == null) return;
            Arquivo a = new Arquivo();
            foreach (var kv in valores)
            {
                if (kv.Value is int i) a.ints[kv.Key] = i;
                else if (kv.Value is float f) a.floats[kv.Key] = f;
                else a.strings[kv.Key] = (string)kv.Value;
            }
            File.WriteAllText(FilePath, JsonSerializer.Serialize(a, new JsonSerializerOptions { WriteIndented = true }));
        }

        /// <summary>Host side: forgets every value and reads the file, if there is one.</summary>
        public static void Load()
        {
            valores.Clear();
            if (FilePath == null || !File.Exists(FilePath)) return;
            Arquivo a = JsonSerializer.Deserialize<Arquivo>(File.ReadAllText(FilePath));
            foreach (var kv in a.ints) valores[kv.Key] = kv.Value;
            foreach (var kv in a.floats) valores[kv.Key] = kv.Value;
            foreach (var kv in a.strings) valores[kv.Key] = kv.Value;
        }

        internal static void Reset()
        {
            FilePath = null;
            valores.Clear();
        }
    }
}
