// Stand-in for the Unity engine: art and sound loaded from the Resources folder, and the GUI that draws it.
// No sound is made and nothing is drawn on a screen: the GUI records what each frame draws, for the host.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>
        /// Resources/PATH beside the running assembly: a .png gives a Texture2D, a .wav an AudioClip, a .prefab a
        /// GameObject to instantiate, each named PATH; a missing path gives null.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".png"))
            {
                byte[] header = new byte[24];
                using (FileStream stream = File.OpenRead(file + ".png"))
                {
                    stream.ReadExactly(header);
                }
                return new Texture2D { name = path, width = BigEndian(header, 16), height = BigEndian(header, 20) };
            }
            if (File.Exists(file + ".wav"))
            {
                byte[] wav = File.ReadAllBytes(file + ".wav");
                int byteRate = 0;
                for (int chunk = 12; chunk + 8 <= wav.Length; chunk += 8 + BitConverter.ToInt32(wav, chunk + 4))
                {
                    string id = Encoding.ASCII.GetString(wav, chunk, 4);
                    if (id == "fmt ")
                    {
                        byteRate = BitConverter.ToInt32(wav, chunk + 16);
                    }
                    else if (id == "data")
                    {
                        return new AudioClip { name = path, length = (float)BitConverter.ToInt32(wav, chunk + 4) / byteRate };
                    }
                }
            }
            if (File.Exists(file + ".prefab"))
            {
                return new GameObject(path, false);
            }
            return null;
        }

        /// <summary>
        /// As Load; asked for a Sprite, a .png gives a Sprite named PATH.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            Object asset = Load(path);
            return type == typeof(Sprite) && asset is Texture2D ? new Sprite { name = path } : asset;
        }

        static int BigEndian(byte[] bytes, int at)
        {
            return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
        }
    }

    public class Texture2D : Object
    {
        public int width;
        public int height;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Seconds.
        /// </summary>
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float playingUntil;

        /// <summary>
        /// True for the clip's length in unscaled time after Play.
        /// </summary>
        public bool isPlaying
        {
            get { return clip != null && Time.unscaledTime < playingUntil; }
        }

        public void Play()
        {
            playingUntil = clip == null ? 0 : Time.unscaledTime + clip.length;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class GUIStyle
    {
        public static GUIStyle none = new GUIStyle();
    }

    public static class GUI
    {
        public static Color color = Color.white;

        public static void DrawTexture(Rect position, Texture2D image)
        {
            Record("texture", image, position);
        }

        public static void DrawTextureWithTexCoords(Rect position, Texture2D image, Rect texCoords)
        {
            Record("texture", image, position);
        }

        /// <summary>
        /// True when the frame's click is inside the button.
        /// </summary>
        public static bool Button(Rect position, Texture2D image, GUIStyle style)
        {
            Record("button", image, position);
            return Engine.click != null && position.Contains(Engine.click.Value);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.Drawn.Add(("label", text, position));
        }

        static void Record(string kind, Texture2D image, Rect position)
        {
            if (image == null)
            {
                Debug.Log("GUI: a " + kind + " with no texture");
                return;
            }
            Engine.Drawn.Add((kind, image.name, position));
        }
    }
}
