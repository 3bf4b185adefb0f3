// Stand-in for the Unity engine (UnityEngine), not Unity's code: immediate-mode GUI drawing that
// records each draw (texture name, rectangle, alpha) instead of rendering, and blank textures/fonts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class Texture : Object { }

    /// <summary>A blank placeholder image known by its name.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(string name) { this.name = name; }
    }

    /// <summary>A blank placeholder font known by its name.</summary>
    public class Font : Object
    {
        public Font(string name) { this.name = name; }
    }

    /// <summary>One texture drawn in OnGUI: its name ("null" for none), screen rectangle and alpha (0..1).</summary>
    public struct Draw_Record
    {
        public string Texture;
        public Rect Rect;
        public float Alpha;

        public override string ToString() => $"{Texture} {Rect} {Alpha}";
    }

    public static class GUI
    {
        // Open groups: offset of the group's origin and its clip rectangle, both in screen coordinates.
        private static readonly Stack<(float x, float y, Rect clip)> groups = new Stack<(float, float, Rect)>();
        private static List<Draw_Record> draws;   // the frame's record, only while OnGUI runs

        public static Color color { get; set; } = Color.white;
        public static int depth { get; set; }

        public static void DrawTexture(Rect position, Texture image) =>
            DrawTexture(position, image, ScaleMode.StretchToFill, true);

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
        {
            if (draws == null) return;
            Rect r = position;
            if (groups.Count > 0)
            {
                var (x, y, clip) = groups.Peek();
                r = Intersect(new Rect(r.x + x, r.y + y, r.width, r.height), clip);
                if (r.width <= 0 || r.height <= 0) return;   // clipped away
            }
            string texture = image is null ? "null" : image.name;
            draws.Add(new Draw_Record { Texture = texture, Rect = r, Alpha = Mathf.Clamp01(color.a) });
        }

        public static void BeginGroup(Rect position)
        {
            float x = position.x, y = position.y;
            Rect clip = position;
            if (groups.Count > 0)
            {
                var outer = groups.Peek();
                x += outer.x;
                y += outer.y;
                clip = Intersect(new Rect(x, y, position.width, position.height), outer.clip);
            }
            groups.Push((x, y, clip));
        }

        public static void EndGroup()
        {
            if (groups.Count > 0) groups.Pop();
        }

        private static Rect Intersect(Rect a, Rect b)
        {
            float x0 = Math.Max(a.xMin, b.xMin), y0 = Math.Max(a.yMin, b.yMin);
            float x1 = Math.Min(a.xMax, b.xMax), y1 = Math.Min(a.yMax, b.yMax);
            return new Rect(x0, y0, Math.Max(0, x1 - x0), Math.Max(0, y1 - y0));
        }

        // ---- used by the frame loop ----

        internal static void Begin_Frame(List<Draw_Record> record) => draws = record;
        internal static void End_Frame() { draws = null; groups.Clear(); }

        /// <summary>Before each script's OnGUI: white color, no open group, the script's own depth.</summary>
        internal static void Begin_Call(int script_depth)
        {
            color = Color.white;
            depth = script_depth;
            groups.Clear();
        }
    }
}
