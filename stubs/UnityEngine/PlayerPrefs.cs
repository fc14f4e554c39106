// Stand-in for the Unity engine (not Unity itself): PlayerPrefs keeps its keys in a text file,
// named by the PLAYERPREFS_FILE environment variable (PlayerPrefs.txt beside the program when
// unset), read at the start and written by Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> keys = new Dictionary<string, object>();

        static string FileName
        {
            get
            {
                return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
                    ?? Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
            }
        }

        // Each line is: kind (i, f or s), key and value, split by tabs.
        static PlayerPrefs()
        {
            if (!File.Exists(FileName))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(FileName))
            {
                string[] parts = line.Split('\t', 3);
                if (parts[0] == "i")
                {
                    keys[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                }
                if (parts[0] == "f")
                {
                    keys[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
                }
                if (parts[0] == "s")
                {
                    keys[parts[1]] = parts[2];
                }
            }
        }

        /// <summary>
        /// Keys reach the file only through this call. Unity also writes them when the application
        /// quits, but this stub never does that.
        /// </summary>
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> key in keys)
            {
                string kind = key.Value is int ? "i" : key.Value is float ? "f" : "s";
                lines.Add(kind + "\t" + key.Key + "\t" + Convert.ToString(key.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(FileName, lines);
        }

        public static void DeleteAll()
        {
            keys.Clear();
        }

        public static int GetInt(string key)
        {
            return keys.TryGetValue(key, out object value) && value is int i ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return keys.TryGetValue(key, out object value) && value is float f ? f : 0f;
        }

        public static string GetString(string key)
        {
            return keys.TryGetValue(key, out object value) && value is string s ? s : "";
        }

        public static void SetInt(string key, int value)
        {
            keys[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            keys[key] = value;
        }

        public static void SetString(string key, string value)
        {
            keys[key] = value;
        }
    }
}
