// Stands in for the Unity engine's immediate GUI: nothing is rendered; each pass keeps a list of
// what it drew, and a pending click is taken by the first clickable control that holds it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class GUI
    {
        static readonly GUISkin defaultSkin = new GUISkin();
        static GUISkin current = defaultSkin;
        /// <summary>What the last pass drew: kind, rect, then text or texture name.</summary>
        public static readonly List<string> Drawn = new List<string>();
        internal static Vector2? click;

        public static GUISkin skin
        {
            get { return current; }
            set { current = value ?? defaultSkin; }
        }

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        internal static void Pass(List<MonoBehaviour> behaviours)
        {
            Drawn.Clear();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.activeSelf))
            {
                skin = null;
                matrix = Matrix4x4.identity;
                Player.Call(new[] { behaviour }, "OnGUI", null);
            }
            click = null;
        }

        static bool Draw(string kind, Rect position, object content, bool clickable)
        {
            Texture texture = content as Texture;
            Drawn.Add(kind + " " + position + " " + (texture != null ? texture.name : content));
            Matrix4x4 m = matrix;
            Rect onScreen = new Rect(position.x * m.m00 + m.m03, position.y * m.m11 + m.m13, position.width * m.m00, position.height * m.m11);
            if (!clickable || click == null || !onScreen.Contains(click.Value))
                return false;
            click = null;
            return true;
        }

        public static void Box(Rect position, object content, GUIStyle style = null)
        {
            Draw("Box", position, content, false);
        }

        public static void Label(Rect position, string text)
        {
            Draw("Label", position, text, false);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Draw("Texture", position, image, false);
        }

        public static bool Button(Rect position, object content, GUIStyle style = null)
        {
            return Draw("Button", position, content, true);
        }

        public static bool RepeatButton(Rect position, object content)
        {
            // Here this is true only on the pass that takes a click, while Unity's RepeatButton
            // stays true every frame the mouse is held on it.
            return Draw("RepeatButton", position, content, true);
        }

        public static bool Toggle(Rect position, bool value, string text)
        {
            return Draw("Toggle", position, text, true) ? !value : value;
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            // A click never moves the slider here: the value comes back unchanged and the range is
            // ignored, while Unity returns the dragged value within leftValue and rightValue.
            Draw("Slider", position, value, false);
            return value;
        }
    }

    public class GUISkin : Object
    {
        public Font font;
        public GUIStyle button = new GUIStyle();
    }

    public class GUIStyle
    {
        public static readonly GUIStyle none = new GUIStyle();
        public int fontSize;

        /// <summary>A style named by a string, as the engine allows; the stand-in has one look.</summary>
        public static implicit operator GUIStyle(string name)
        {
            // Every name gives the same empty style here, while Unity looks the name up in the
            // current GUI.skin.
            return none;
        }
    }

    public class Font : Object
    {
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return "(" + x + "," + y + "," + width + "," + height + ")";
        }
    }

    /// <summary>Only translation and scale: the scripts build it with an identity rotation.</summary>
    public struct Matrix4x4
    {
        public float m00, m11, m03, m13;

        public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1 }; } }

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            return new Matrix4x4 { m00 = s.x, m11 = s.y, m03 = pos.x, m13 = pos.y };
        }
    }
}
