// Stand-in for Unity's PlayerPrefs: ints and strings kept in the file PlayerPrefs.txt in the working
// folder, read at first use and written by Save(), so that a second start resumes the game.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(file))
                        foreach (var line in File.ReadAllLines(file))
                        {
                            var parts = line.Split('\t');
                            values[parts[0]] = parts[1].Replace("\\n", "\n");
                        }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            // Values are untyped here, so a SetString value that parses as an int comes back from
            // GetInt. Unity keeps int and string keys apart and returns the default instead.
            return Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
        }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(); }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out var v) ? v : defaultValue;
        }

        public static void SetString(string key, string value) { Values[key] = value; }

        public static void DeleteKey(string key) { Values.Remove(key); }

        public static void DeleteAll() { Values.Clear(); }

        public static void Save()
        {
            File.WriteAllLines(file, Values.Select(kv => kv.Key + "\t" + kv.Value.Replace("\n", "\\n")));
        }
    }
}
