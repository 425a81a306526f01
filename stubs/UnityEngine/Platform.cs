// A stand-in for Unity's engine: saved prefs, the screen, the application and touch input.
// Not Unity's code; only the members that the scripts in src/ and the host's part call.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // Keys live in memory; Save writes them to a plain text file in the working directory,
    // one "key=value" a line, which the next launch reads.
    public static class PlayerPrefs
    {
        private const string sFile = "PlayerPrefs.txt";
        private static readonly Dictionary<string, int> values = Load();

        private static Dictionary<string, int> Load()
        {
            Dictionary<string, int> loaded = new Dictionary<string, int>();
            if (File.Exists(sFile))
            {
                foreach (string line in File.ReadAllLines(sFile))
                {
                    int i = line.LastIndexOf('=');
                    loaded[line.Substring(0, i)] = int.Parse(line.Substring(i + 1));
                }
            }
            return loaded;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(sFile, lines);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    // Set by the host.
    public static class Screen
    {
        public static int width;
        public static int height;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        // Set by the host.
        public static NetworkReachability internetReachability;
        public static int loadedLevel = -1;

        // No scenes are written here: the level asked for is recorded and printed.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            System.Console.WriteLine("Application.LoadLevel(" + index + ")");
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        // The fingers on the screen this frame, set by the host.
        public static Touch[] touches = new Touch[0];

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }
}
