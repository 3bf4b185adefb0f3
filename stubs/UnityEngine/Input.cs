// Stand-in for the Unity engine (UnityEngine), not Unity's code: touch, fire button and tilt input
// (all set by the host through Engine), the GUI event, and the screen.
namespace UnityEngine
{
    public static class Input
    {
        // Edges worked out by the engine at the start of each frame.
        internal static bool mouse_released, fire_pressed;

        /// <summary>Finger on the screen (button 0 only).</summary>
        public static bool GetMouseButton(int button) => button == 0 && Engine.Mouse_Down;

        /// <summary>True only in the first frame after the finger is lifted.</summary>
        public static bool GetMouseButtonUp(int button) => button == 0 && mouse_released;

        public static bool GetButton(string buttonName) => buttonName == "Fire1" && Engine.Fire;

        /// <summary>True only in the first frame the button is held.</summary>
        public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && fire_pressed;

        public static Vector3 acceleration => Engine.Acceleration;
    }

    public sealed class Event
    {
        public static Event current { get; } = new Event();

        /// <summary>GUI coordinates, y down.</summary>
        public Vector2 mousePosition => Engine.Mouse_Position;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1366;
        public static int height { get; set; } = 597;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
