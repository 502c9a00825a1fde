// Stand-in for the Unity engine (4.x API): animators, sounds, sprites with real pixels, resources,
// player prefs, the phone's Java side and the immediate-mode GUI. Animators and sounds play
// nothing; each action is printed as a line naming the object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>No clip plays; a clip's events are the host's SendMessage calls.</summary>
    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
            Log("animator trigger " + name);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void Stop()
        {
            Log("sound stops");
        }

        public void PlayOneShot(AudioClip clip)
        {
            Log("plays sound " + (clip == null ? "none" : clip.name));
        }
    }

    public enum TextureFormat { RGBA32 }

    public class Texture2D : Object
    {
        public readonly int width, height;
        readonly Color[] pixels;

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var block = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                Array.Copy(pixels, (y + j) * width + x, block, j * blockWidth, blockWidth);
            return block;
        }

        public void SetPixels(Color[] colors)
        {
            colors.CopyTo(pixels, 0);
        }

        public Color GetPixel(int x, int y)
        {
            return pixels[y * width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            pixels[y * width + x] = color;
        }

        public void Apply()
        {
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, name = texture.name };
        }
    }

    public class SpriteRenderer : Behaviour
    {
        Sprite shown;

        public Sprite sprite
        {
            get { return shown; }
            set
            {
                shown = value;
                Log("sprite \"" + (value == null ? "none" : value.name) + "\"");
            }
        }
    }

    public static class Resources
    {
        /// <summary>No art ships: a blank opaque 100 x 100 sprite named after the path.</summary>
        public static T Load<T>(string path) where T : Object
        {
            var texture = new Texture2D(100, 100, TextureFormat.RGBA32, false) { name = path };
            texture.SetPixels(Enumerable.Repeat(new Color(1, 1, 1, 1), 100 * 100).ToArray());
            return new Sprite { texture = texture, rect = new Rect(0, 0, 100, 100), name = path } as T;
        }
    }

    /// <summary>Kept in a small file under the user's local application-data folder; each set is written at once.</summary>
    public static class PlayerPrefs
    {
        static string Store
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "unity-playerprefs.txt"); }
        }

        static Dictionary<string, int> Read()
        {
            if (!File.Exists(Store)) return new Dictionary<string, int>();
            return File.ReadAllLines(Store).Select(l => l.Split('=')).ToDictionary(kv => kv[0], kv => int.Parse(kv[1]));
        }

        public static bool HasKey(string key)
        {
            return Read().ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            Read().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(Store, prefs.Select(kv => kv.Key + "=" + kv.Value));
        }

        public static void Save()
        {
            Engine.Log("prefs saved");
        }

        public static void DeleteAll()
        {
            File.Delete(Store);
        }
    }

    /// <summary>The phone's side of the game: each call is printed and answers the default value.</summary>
    public class AndroidJavaObject
    {
        protected readonly string javaName;

        internal AndroidJavaObject(string javaName)
        {
            this.javaName = javaName;
        }

        public void Call(string methodName, params object[] args)
        {
            Engine.Log(javaName + "." + methodName + "(" + string.Join(", ", args.Select(a => a ?? "null")) + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(javaName + "." + fieldName);
        }
    }

    /// <summary>Controls drawn by OnGUI this frame; rectangles count from the screen's top left.</summary>
    public static class GUI
    {
        public static readonly List<(string kind, Rect rect, string text)> shown = new List<(string, Rect, string)>();

        public static void Box(Rect position, string text)
        {
            shown.Add(("box", position, text));
        }

        /// <summary>Pressed when a touch that began inside it ends inside it.</summary>
        public static bool Button(Rect position, string text)
        {
            shown.Add(("button", position, text));
            return Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended
                && Holds(position, Input.GetTouch(0).position) && Holds(position, Input.downAt);
        }

        static bool Holds(Rect r, Vector2 p)
        {
            float fromTop = Screen.height - p.y;
            return p.x >= r.x && p.x < r.x + r.width && fromTop >= r.y && fromTop < r.y + r.height;
        }
    }
}
