// Stand-in for the Unity engine (UnityEngine): the runtime services, assets and bundles that the
// frame's scripts use. What the engine reads from the machine (platform, paths, screen, keys,
// clock) is set by the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Escape = 27,
        Space = 32,
        A = 97,
        D = 100,
        S = 115,
        W = 119,
        JoystickButton0 = 330,
        JoystickButton1,
        JoystickButton2,
        JoystickButton3,
        JoystickButton4,
        JoystickButton5,
        JoystickButton6,
        JoystickButton7,
        JoystickButton8,
        JoystickButton9
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
        public static string dataPath = string.Empty;
        public static string persistentDataPath = string.Empty;
        public static bool isEditor;

        /// <summary>Set by Quit: the host stops the player loop.</summary>
        public static bool quitRequested;
        /// <summary>The last URL that OpenURL was asked to open.</summary>
        public static string openedURL;

        /// <summary>
        /// Quit only raises the flag here; in Unity it closes the player.
        /// </summary>
        public static void Quit() { quitRequested = true; }
        /// <summary>
        /// Only records the URL; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { openedURL = url; }
    }

    public struct Resolution
    {
        public int width;
        public int height;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 here; Unity reports the display's actual resolution.
        /// </summary>
        public static Resolution currentResolution = new Resolution { width = 1920, height = 1080 };
        public static int width;
        public static int height;

        /// <summary>
        /// Only stores the size and ignores fullscreen; Unity resizes the window.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogFormat(string format, params object[] args) { Console.WriteLine(format, args); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float unscaledDeltaTime;
        public static int frameCount;
    }

    /// <summary>Keys and axes are set by the host; a key is down or up only in the frame it changed.</summary>
    public static class Input
    {
        private static readonly Dictionary<KeyCode, bool> s_Keys = new Dictionary<KeyCode, bool>();
        private static readonly Dictionary<KeyCode, int> s_Changed = new Dictionary<KeyCode, int>();
        private static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();

        public static void SetKey(KeyCode key, bool down)
        {
            if (GetKey(key) != down)
                s_Changed[key] = Time.frameCount;
            s_Keys[key] = down;
        }

        public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }

        public static bool GetKey(KeyCode key) { return s_Keys.TryGetValue(key, out bool down) && down; }

        public static bool GetKeyDown(KeyCode key) { return GetKey(key) && ChangedNow(key); }

        public static bool GetKeyUp(KeyCode key) { return !GetKey(key) && ChangedNow(key); }

        private static bool ChangedNow(KeyCode key) { return s_Changed.TryGetValue(key, out int frame) && frame == Time.frameCount; }

        public static float GetAxis(string axisName) { return s_Axes.TryGetValue(axisName, out float v) ? v : 0; }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> s_Values = new Dictionary<string, string>();

        /// <summary>
        /// Held in memory only and lost on exit; Unity writes PlayerPrefs to disk.
        /// </summary>
        public static void SetString(string key, string value) { s_Values[key] = value; }
    }

    public static class Resources
    {
        /// <summary>
        /// Does nothing here; Unity frees the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
    }

    public class TextAsset : Object
    {
        public byte[] bytes;
    }

    public class Texture2D : Object
    {
        public byte[] data;

        public Texture2D(byte[] data) { this.data = data; }
    }

    public class Sprite : Object
    {
        public Texture2D texture;

        /// <summary>
        /// rect and pivot are ignored here, unlike Unity, which cuts the sprite from that area of
        /// the texture.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, name = texture.name };
        }
    }

    public struct Hash128
    {
        private readonly string m_Hex;

        public Hash128(string hex) { m_Hex = hex; }

        public override string ToString() { return m_Hex; }
    }

    /// <summary>
    /// A bundle is a folder; its asset names are the files' '/'-separated paths relative to it.
    /// </summary>
    public class AssetBundle : Object
    {
        private static readonly string[] s_Images = { ".png", ".jpg", ".ico" };
        private string m_Folder;

        public static AssetBundle LoadFromFile(string path)
        {
            if (!Directory.Exists(path))
                return null;
            return new AssetBundle { m_Folder = Path.GetFullPath(path), name = Path.GetFileName(path.TrimEnd('/')) };
        }

        public string[] GetAllAssetNames()
        {
            return Directory.GetFiles(m_Folder, "*", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(m_Folder, f).Replace('\\', '/')).OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name, typeof(T)) as T;
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, null);
        }

        /// <summary>By path, or by file name with or without its extension.</summary>
        public Object LoadAsset(string name, Type type)
        {
            string[] names = GetAllAssetNames();
            string path = names.FirstOrDefault(n => n == name)
                ?? names.FirstOrDefault(n => Path.GetFileName(n) == name || Path.GetFileNameWithoutExtension(n) == name);
            if (path == null)
                return null;
            string file = Path.Combine(m_Folder, path);
            string assetName = Path.GetFileNameWithoutExtension(path);
            bool image = s_Images.Contains(Path.GetExtension(path).ToLower());
            // A GameObject request gives a new object named after the file, whatever the file
            // holds; Unity returns the prefab stored in the bundle.
            if (type == typeof(GameObject))
                return new GameObject(assetName, false);
            if (type == typeof(Sprite) || (type == null && image))
                return image ? Sprite.Create(new Texture2D(File.ReadAllBytes(file)) { name = assetName }, new Rect(), new Vector2()) : null;
            if (type == typeof(Texture2D))
                return image ? new Texture2D(File.ReadAllBytes(file)) { name = assetName } : null;
            if (assetName == "AssetBundleManifest" && (type == null || type == typeof(AssetBundleManifest)))
                return new AssetBundleManifest(File.ReadAllLines(file), Path.GetDirectoryName(m_Folder));
            if (type == null || type == typeof(TextAsset) || type == typeof(Object))
                return new TextAsset { bytes = File.ReadAllBytes(file), name = assetName };
            return null;
        }

        /// <summary>
        /// Releases nothing here; Unity unloads the bundle and, when asked, its loaded objects.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    /// <summary>A text file named AssetBundleManifest, one bundle name a line.</summary>
    public class AssetBundleManifest : Object
    {
        private readonly string[] m_Bundles;
        private readonly string m_Folder;

        internal AssetBundleManifest(string[] lines, string folder)
        {
            m_Bundles = lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
            m_Folder = folder;
        }

        public string[] GetAllAssetBundles() { return m_Bundles.ToArray(); }

        /// <summary>A hash of the bundle's files, their names and contents.</summary>
        public Hash128 GetAssetBundleHash(string assetBundleName)
        {
            AssetBundle bundle = AssetBundle.LoadFromFile(Path.Combine(m_Folder, assetBundleName));
            using (var md5 = MD5.Create())
            using (var all = new MemoryStream())
            {
                if (bundle != null)
                {
                    foreach (string n in bundle.GetAllAssetNames())
                    {
                        byte[] nameBytes = System.Text.Encoding.UTF8.GetBytes(n);
                        all.Write(nameBytes, 0, nameBytes.Length);
                        byte[] content = File.ReadAllBytes(Path.Combine(m_Folder, assetBundleName, n));
                        all.Write(content, 0, content.Length);
                    }
                }
                return new Hash128(Convert.ToHexString(md5.ComputeHash(all.ToArray())).ToLower());
            }
        }
    }

    /// <summary>file:// URLs are read at once; any other URL ends with an error.</summary>
    public class WWW
    {
        public bool isDone;
        public string error;
        public Texture2D texture;

        public WWW(string url)
        {
            const string scheme = "file://";
            if (!url.StartsWith(scheme))
                error = "unsupported URL: " + url;
            else if (!File.Exists(url.Substring(scheme.Length)))
                error = "file not found: " + url;
            else
                texture = new Texture2D(File.ReadAllBytes(url.Substring(scheme.Length))) { name = Path.GetFileNameWithoutExtension(url) };
            isDone = true;
        }

        // The file is read whole when the request is made, so nothing is left to release.
        public void Dispose() { }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        /// <summary>
        /// Only sets the flag and ignores withChildren; Unity emits particles, and its isPlaying
        /// turns false when they stop.
        /// </summary>
        public void Play(bool withChildren) { isPlaying = true; }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;

        /// <summary>
        /// Always returns true; Unity's Play returns false when there is no default clip to play.
        /// </summary>
        public bool Play() { isPlaying = true; return true; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }
    }
}
