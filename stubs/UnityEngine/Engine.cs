// Stand-in for the Unity engine (UnityEngine), not Unity's code: the host-facing Engine (objects,
// frame loop, level loading, input fields, recorded draws) and game Time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        internal static double game_time, level_time;   // double, so long runs keep exact steps

        /// <summary>Scaled game time of the current frame.</summary>
        public static float time => (float)game_time;
        public static float deltaTime { get; internal set; } = Engine.Frame_Time;
        public static float timeScale { get; set; } = 1f;
        public static float timeSinceLevelLoad => (float)level_time;
    }

    /// <summary>What the host (example, tests) uses to lay out scenes, run frames, feed input and see the screen.</summary>
    public static class Engine
    {
        public const float Frame_Time = 1f / 60f;

        /// <summary>Lays out a level by name; false for an unknown level.</summary>
        public static Func<string, bool> Scene_Builder;

        /// <summary>Every line the engine reports.</summary>
        public static Action<string> Print = Console.WriteLine;

        public static string Level_Name { get; private set; } = "";
        public static bool Quit_Requested { get; internal set; }

        /// <summary>Draws of the last finished frame's OnGUI, in drawing order.</summary>
        public static List<Draw_Record> Draws { get; private set; } = new List<Draw_Record>();

        // Input the host sets.
        public static bool Mouse_Down;
        public static Vector2 Mouse_Position;
        public static bool Fire;
        public static Vector3 Acceleration;

        private static readonly List<GameObject> objects = new List<GameObject>();   // creation order, prefabs too
        private static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        private static List<GameObject> live_objects;   // cache of Live_Objects()
        private static string requested_level;
        private static bool was_mouse_down, was_fire;

        // ---- host API ----

        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) Destroy_Now(g);
            objects.Clear();
            Scene_Changed();
            destroys.Clear();
            requested_level = null;
            Time.game_time = Time.level_time = 0;
            Time.deltaTime = Frame_Time;
            Time.timeScale = 1f;
            Mouse_Down = Fire = was_mouse_down = was_fire = false;
            Input.mouse_released = Input.fire_pressed = false;
            Mouse_Position = Vector2.zero;
            Acceleration = Vector3.zero;
            Draws = new List<Draw_Record>();
            GUI.color = Color.white;
            GUI.depth = 0;
            Screen.width = 1366;
            Screen.height = 597;
            Quit_Requested = false;
            Level_Name = "";
            Physics_World.Reset();
        }

        /// <summary>A GameObject outside the scene: never updated, never found; Instantiate makes live copies.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name) { is_prefab = true };
            Scene_Changed();
            return prefab;
        }

        /// <summary>Enabled GUITexts on live scene objects, in creation order.</summary>
        public static IEnumerable<GUIText> Texts()
        {
            var texts = new List<GUIText>();
            foreach (GameObject g in Live_Objects())
                foreach (Component c in g.components)
                    if (c is GUIText t && t.enabled) texts.Add(t);
            return texts;
        }

        public static void Run_Frames(int n)
        {
            for (int i = 0; i < n; i++) Run_Frame();
        }

        /// <summary>Lays out a level at once: what a LoadLevel does at the end of a frame.</summary>
        public static void Load_Level_Now(string name)
        {
            requested_level = null;
            foreach (GameObject g in Live_Objects())
                if (g.transform.parent is null && !g.keep_on_load) Destroy_Now(g);
            Time.level_time = 0;
            Print("LoadLevel " + name);
            if (Scene_Builder != null && Scene_Builder(name)) Level_Name = name;
            else Print($"error LoadLevel {name}: scene not laid out");
        }

        /// <summary>One frame of 1/60 s: starts, FixedUpdate and physics, Update, OnGUI, destroys, level load.</summary>
        public static void Run_Frame()
        {
            Input.mouse_released = was_mouse_down && !Mouse_Down;
            Input.fire_pressed = Fire && !was_fire;
            was_mouse_down = Mouse_Down;
            was_fire = Fire;

            float dt = Frame_Time * Time.timeScale;
            Time.deltaTime = dt;
            Time.game_time += dt;
            Time.level_time += dt;

            // Objects that existed before this frame take part; new ones join now.
            List<GameObject> scene = Live_Objects();
            var scripts = new List<MonoBehaviour>();
            foreach (GameObject g in scene)
                foreach (Component c in g.components.ToArray())
                {
                    if (c.joined) (c as AudioSource)?.Advance(dt);
                    else
                    {
                        c.joined = true;
                        (c as AudioSource)?.Awake();
                    }
                    if (c is MonoBehaviour m) scripts.Add(m);
                }

            foreach (MonoBehaviour m in scripts)
                if (!m.started && m.enabled && Live(m))
                {
                    m.started = true;
                    Send(m, Messages.Of(m.GetType()).Start, "Start");
                }

            if (Time.timeScale != 0)
            {
                foreach (MonoBehaviour m in scripts)
                    if (Active(m)) Send(m, Messages.Of(m.GetType()).FixedUpdate, "FixedUpdate");
                Physics_World.Step(dt, scene);
            }

            foreach (MonoBehaviour m in scripts)
                if (Active(m)) Send(m, Messages.Of(m.GetType()).Update, "Update");

            // OnGUI: scripts with a higher GUI.depth draw first (lower depth is on top).
            var draws = new List<Draw_Record>();
            GUI.Begin_Frame(draws);
            foreach (MonoBehaviour m in scripts.Where(s => Messages.Of(s.GetType()).OnGUI != null).OrderByDescending(s => s.gui_depth).ToList())
                if (Active(m))
                {
                    GUI.Begin_Call(m.gui_depth);
                    Send(m, Messages.Of(m.GetType()).OnGUI, "OnGUI");
                    m.gui_depth = GUI.depth;
                }
            GUI.End_Frame();
            Draws = draws;

            Run_Due_Destroys();
            if (requested_level != null) Load_Level_Now(requested_level);
        }

        // ---- used by the rest of the stand-in ----

        internal static void Register(GameObject g)
        {
            objects.Add(g);
            Scene_Changed();
        }

        /// <summary>Live scene objects in creation order; the list is rebuilt after a change, never changed in place.</summary>
        internal static List<GameObject> Live_Objects() => live_objects ??= objects.Where(g => g.In_Scene).ToList();

        /// <summary>An object was made, destroyed, or moved into or out of a prefab.</summary>
        internal static void Scene_Changed() => live_objects = null;

        internal static void Request_Level(string name) => requested_level = name;

        internal static void Schedule_Destroy(Object target, float delay)
        {
            GameObject owner = target as GameObject ?? (target as Component)?.owner;
            if (owner is not null && !owner.In_Scene) return;   // a prefab is an asset: never destroyed by a script
            destroys.Add((target, Time.game_time + delay));
        }

        private static bool Live(Component c) => !c.destroyed && c.owner.In_Scene;
        private static bool Active(MonoBehaviour m) => m.started && m.enabled && Live(m);

        /// <summary>Calls a message; an exception is printed as Unity's console would and the frame goes on.</summary>
        internal static void Send(MonoBehaviour target, MethodInfo method, string message, params object[] args)
        {
            if (method == null) return;
            try
            {
                method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                Exception inner = e.InnerException;
                string text = $"{inner.GetType().Name}: {inner.Message}".Replace("\r", " ").Replace("\n", " ");
                Print($"error {target.GetType().Name}.{message}: {text}");
            }
        }

        private static void Run_Due_Destroys()
        {
            var due = destroys.Where(d => d.due <= Time.game_time + 1e-6).ToList();
            destroys.RemoveAll(d => d.due <= Time.game_time + 1e-6);
            foreach (var (target, _) in due) Destroy_Now(target);
        }

        private static void Destroy_Now(Object target)
        {
            if (target is null || target.destroyed) return;
            switch (target)
            {
                case GameObject g:
                    foreach (Transform child in g.transform.children.ToArray()) Destroy_Now(child.gameObject);
                    g.transform.parent?.children.Remove(g.transform);
                    foreach (Component c in g.components) c.destroyed = true;
                    g.destroyed = true;
                    objects.Remove(g);
                    Scene_Changed();
                    break;
                case Transform:
                    break;   // a Transform goes only with its GameObject
                case Component c:
                    c.owner.components.Remove(c);
                    c.destroyed = true;
                    break;
                default:
                    target.destroyed = true;
                    break;
            }
        }
    }
}
