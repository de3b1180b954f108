// Stand-in for the engine's sound, textures, immediate GUI and UI components. No sound device and
// no renderer here: a one-shot prints `sound: NAME`, the screen reads as blank, and each DrawTexture
// of a frame is kept in Engine.Draws for the host to show.
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("sound: " + clip.name);
        public void PlayOneShot(AudioClip clip, float volumeScale) => PlayOneShot(clip);
    }

    public class Animator : Behaviour { }

    public class Sprite : Object { }

    public class Texture : Object { }

    public enum TextureFormat { ARGB32, RGB24 }

    public class Texture2D : Texture
    {
        readonly int width, height;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            name = $"Texture2D {width}x{height}";
            (this.width, this.height) = (width, height);
        }

        /// <summary>As the engine does, an area off the screen's corner or past the texture is an error.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            if (source.x < 0 || source.y < 0 || destX + source.width > width || destY + source.height > height)
                Debug.Log("Trying to read pixels out of bounds");
        }
        public void Apply() { }
    }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) => Engine.Draws.Add((position, image));
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
