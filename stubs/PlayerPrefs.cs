// Stand-in for Unity's saved settings (UnityEngine.PlayerPrefs): kept in the file PlayerPrefs.txt of
// the working directory, a key=value a line, read at first use and written by Save.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> saved;

        static Dictionary<string, string> Values
        {
            get
            {
                if (saved != null) return saved;
                saved = new Dictionary<string, string>();
                if (File.Exists(FileName))
                    foreach (var line in File.ReadAllLines(FileName).Where(l => l.Contains('=')))
                        saved[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                return saved;
            }
        }

        /// <summary>
        /// This stub also reads back a number saved with SetString; Unity keeps ints and strings
        /// apart and gives 0.
        /// </summary>
        public static int GetInt(string key) => Values.TryGetValue(key, out var value) && int.TryParse(value, out var number) ? number : 0;
        public static string GetString(string key) => Values.TryGetValue(key, out var value) ? value : "";
        public static void SetInt(string key, int value) => Values[key] = value.ToString();
        public static void SetString(string key, string value) => Values[key] = value;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteAll() => Values.Clear();
        public static void Save() => File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
    }
}
