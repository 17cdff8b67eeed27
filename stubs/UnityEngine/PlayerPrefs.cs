// Part of the plain stand-in for the Unity engine: PlayerPrefs, a dictionary kept in
// EngineHost.dataDir/prefs.json (in memory only when dataDir is null), written by Save() and
// EngineHost.Quit(); read again by EngineHost.Reset().
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string File => EngineHost.dataDir == null ? null : Path.Combine(EngineHost.dataDir, "prefs.json");
        static Dictionary<string, object> V { get { if (values == null) Load(); return values; } }

        class Stored
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        /// <summary>Reads prefs.json ({"ints":{},"floats":{},"strings":{}}); a missing or broken file gives empty prefs.</summary>
        internal static void Load()
        {
            values = new Dictionary<string, object>();
            try
            {
                if (File == null || !System.IO.File.Exists(File)) return;
                var s = JsonSerializer.Deserialize<Stored>(System.IO.File.ReadAllText(File));
                foreach (var kv in s.ints) values[kv.Key] = kv.Value;
                foreach (var kv in s.floats) values[kv.Key] = kv.Value;
                foreach (var kv in s.strings) values[kv.Key] = kv.Value;
            }
            catch (Exception e) { EngineHost.Print("warning: PlayerPrefs not read: " + e.Message); }
        }

        public static void Save()
        {
            // With dataDir null, Save writes nothing and the prefs last only in memory, whereas
            // Unity's PlayerPrefs.Save always writes them to disk.
            if (File == null) return;
            try
            {
                var s = new Stored();
                foreach (var kv in V)
                    if (kv.Value is int i) s.ints[kv.Key] = i;
                    else if (kv.Value is float f) s.floats[kv.Key] = f;
                    else s.strings[kv.Key] = (string)kv.Value;
                Directory.CreateDirectory(EngineHost.dataDir);
                System.IO.File.WriteAllText(File, JsonSerializer.Serialize(s, new JsonSerializerOptions { WriteIndented = true }));
            }
            catch (Exception e) { EngineHost.Print("warning: PlayerPrefs not saved: " + e.Message); }
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => V.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => V.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => V[key] = value;
        public static void SetString(string key, string value) => V[key] = value ?? "";
        public static bool HasKey(string key) => V.ContainsKey(key);
        public static void DeleteKey(string key) => V.Remove(key);
    }
}
