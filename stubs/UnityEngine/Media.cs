// A stand-in for the Unity engine, not the engine itself: downloads, images, sound, resources and
// the rest that the game's scripts call. There is no renderer, sound device or browser here.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL: " + url);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// Any name is stored here; Unity's Animator only sets parameters defined in its controller
        /// and warns about others.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class Collider : Component
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    // A real GET through HttpClient, which honours http_proxy; the download ends in the constructor.
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly byte[] bytes = new byte[0];
        public readonly string error;

        public WWW(string url)
        {
            try
            {
                using var response = client.GetAsync(url).Result;
                response.EnsureSuccessStatusCode();
                bytes = response.Content.ReadAsByteArrayAsync().Result;
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
        }

        public bool isDone => true;
        public string text => Encoding.UTF8.GetString(bytes);
        public int bytesDownloaded => bytes.Length;

        // The size comes from the PNG header; the pixels are the renderer's.
        public Texture2D texture => new Texture2D { width = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20)) };
    }

    public class Texture2D : Object
    {
        public int width;
        public int height;
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public Vector2 pivot;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, pivot = pivot };
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume;
        public bool loop;
        /// <summary>
        /// Nothing here ends a clip, so isPlaying stays true once set; in Unity it turns false when
        /// a clip that does not loop finishes.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("AudioSource plays " + clip.name);
        }
    }

    public static class Resources
    {
        // Finds Resources/<path>.<any extension> beside the program.
        public static Object Load(string path, Type systemTypeInstance)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var name = Path.GetFileName(path);
            if (!Directory.Exists(folder) || !Directory.EnumerateFiles(folder, name + ".*").Any())
                return null;
            var asset = (Object)Activator.CreateInstance(systemTypeInstance);
            asset.name = name;
            return asset;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}
