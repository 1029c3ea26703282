// Plain stand-in for Unity's PlayerPrefs: values are held in memory, written by Save to
// playerprefs.json under Application.persistentDataPath and read back on the next run.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {

    public static class PlayerPrefs {
        internal static Dictionary<string, JsonElement> m_values;

        private static string FilePath {
            get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); }
        }

        private static Dictionary<string, JsonElement> Values {
            get {
                if (m_values == null) {
                    m_values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                }
                return m_values;
            }
        }

        public static void SetInt(string key, int value) {
            Values[key] = JsonSerializer.SerializeToElement(value);
        }

        public static void SetString(string key, string value) {
            Values[key] = JsonSerializer.SerializeToElement(value);
        }

        public static bool HasKey(string key) {
            return Values.ContainsKey(key);
        }

        /// <summary>
        /// 0 for a missing key or one that holds a string.
        /// </summary>
        public static int GetInt(string key) {
            JsonElement value;
            return Values.TryGetValue(key, out value) && value.ValueKind == JsonValueKind.Number ? value.GetInt32() : 0;
        }

        /// <summary>
        /// An empty string for a missing key or one that holds an int.
        /// </summary>
        public static string GetString(string key) {
            JsonElement value;
            return Values.TryGetValue(key, out value) && value.ValueKind == JsonValueKind.String ? value.GetString() : "";
        }

        public static void Save() {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }
}
