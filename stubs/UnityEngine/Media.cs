// Part of the plain stand-in for Unity's engine (see Object.cs): sprites, sound, camera, colliders,
// settings, the application and web requests. A sound that a player would hear, a level loaded and
// a URL opened are printed; nothing is drawn or played.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text;

namespace UnityEngine
{
    // A named blank placeholder.
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite(texture.name);
        }
    }

    public class Texture2D : Object
    {
        public int width, height;
    }

    public class Renderer : Component
    {
        public string sortingLayerName = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class LineRenderer : Renderer
    {
        internal readonly Vector3[] points = new Vector3[2];

        public void SetPosition(int index, Vector3 position)
        {
            points[index] = position;
        }
    }

    // Holds its parameters; plays no animation.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            values[name] = value;
        }

        public int GetInteger(string name)
        {
            int value;
            values.TryGetValue(name, out value);
            return value;
        }
    }

    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
            Heard(clip);
        }

        public void PlayDelayed(float delay)
        {
            AudioClip played = clip;
            Host.After(delay, () => Heard(played));
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Heard(clip);
        }

        static void Heard(AudioClip clip)
        {
            if (clip != null && AudioListener.volume > 0)
                Host.Print("sound: " + clip.name);
        }
    }

    public static class AudioListener
    {
        static float level = 1;

        public static float volume
        {
            get { return level; }
            set
            {
                if (value != level)
                    Host.Print("volume: " + value);
                level = value;
            }
        }
    }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);

        // The object tagged MainCamera.
        public static Camera main
        {
            get { return Host.Objects.Find(g => g.tag == "MainCamera")?.GetComponent<Camera>(); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return Map(position);
        }

        // A plain mapping: an 800 by 480 screen shows 10 by 6 units around the origin.
        internal static Vector3 Map(Vector3 screen)
        {
            return new Vector3((screen.x - 400) / 80, (screen.y - 240) / 80, screen.z);
        }
    }

    // A circle: a tap inside it goes to OnMouseDown, and an overlap with another to the triggers.
    public class Collider2D : Component
    {
        public float radius = 0.5f;
    }

    // Holds its value: no physics.
    public class Rigidbody2D : Component
    {
        public bool isKinematic;
    }

    // Holds its values: no physics.
    public class SpringJoint2D : Behaviour
    {
        public Vector2 connectedAnchor;
    }

    // Kept for the run.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // Loads at the end of the frame.
        public static void LoadLevel(string name)
        {
            Host.levelToLoad = name;
        }

        // The index counts the scenes in the order the host registered them.
        public static void LoadLevel(int index)
        {
            Host.levelToLoad = index;
        }

        public static void OpenURL(string url)
        {
            Host.Print("open url: " + url);
        }

        // Answered from this machine.
        public static NetworkReachability internetReachability
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }
    }

    // Reads a file:// or http:// address for real, at once, so it is done when yielded.
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly string url;
        public readonly string error;
        public readonly byte[] bytes;

        public WWW(string url)
        {
            this.url = url;
            try
            {
                Uri uri = new Uri(url);
                bytes = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : client.GetByteArrayAsync(uri).Result;
            }
            catch (Exception e)
            {
                error = (e.InnerException ?? e).Message;
            }
        }

        public string text
        {
            get { return bytes == null ? "" : Encoding.UTF8.GetString(bytes); }
        }

        // Named after its file; the size comes from the PNG header, and the image is not decoded.
        public Texture2D texture
        {
            get
            {
                return new Texture2D
                {
                    name = Path.GetFileNameWithoutExtension(new Uri(url).LocalPath),
                    width = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16)),
                    height = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20))
                };
            }
        }
    }
}
