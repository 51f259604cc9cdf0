// A stand-in for the Unity engine, not Unity itself: nothing is drawn or heard. Renderers, animators,
// cameras and sounds keep the state that the game's scripts set and read; art and clips are blank.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    /// <summary>Clips are blank, so a sound that is played ends with the frame it was played in.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;
        int playedFrame = -1;
        public bool isPlaying { get { return playedFrame == Time.frameCount; } }
        public void Play() { playedFrame = Time.frameCount; }
        public void Stop() { playedFrame = -1; }
        public void Pause() { playedFrame = -1; }
    }

    public class Font : Object { }

    public class Texture2D : Object
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture };
        }
    }

    /// <summary>Immediate-mode buttons: the host clicks one by its label for the next OnGUI.</summary>
    public static class GUI
    {
        public static Color color = Color.white;
        public static string click;
        public static readonly List<string> shown = new List<string>();

        public static bool Button(Rect position, string text)
        {
            shown.Add(text);
            if (click != text) return false;
            click = null;
            return true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }
}
