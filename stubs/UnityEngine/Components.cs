// Stand-in for the Unity engine (UnityEngine), not Unity's code: Component, Behaviour, MonoBehaviour
// (with its messages found by name), and the small components the scripts use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        private static int next_id;
        [Not_Cloned] internal readonly int id = ++next_id;   // creation order
        [Not_Cloned] internal GameObject owner;
        [Not_Cloned] internal bool joined;                   // takes part in the frame loop (from the frame after creation)

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public Rigidbody rigidbody => owner.GetComponent<Rigidbody>();
        public GUIText guiText => owner.GetComponent<GUIText>();
        public Animation animation => owner.GetComponent<Animation>();

        public string tag { get => owner.tag; set => owner.tag = value; }
        public override string name { get => owner.name; set => owner.name = value; }

        public T GetComponent<T>() where T : Component => owner.GetComponent<T>();
        public Component GetComponent(Type type) => owner.GetComponent(type);
        public T GetComponentInChildren<T>() where T : Component => owner.GetComponentInChildren<T>();
        public T GetComponentInParent<T>() where T : Component => owner.GetComponentInParent<T>();
        public T[] GetComponentsInChildren<T>() where T : Component => owner.GetComponentsInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>Base of the game's scripts. The engine sends Start, FixedUpdate, Update, OnGUI and OnTriggerEnter.</summary>
    public class MonoBehaviour : Behaviour
    {
        [Not_Cloned] internal bool started;
        [Not_Cloned] internal int gui_depth;   // GUI.depth this script set in its last OnGUI
    }

    /// <summary>The message methods of one script type, looked up once by name (public or private).</summary>
    internal sealed class Messages
    {
        private static readonly Dictionary<Type, Messages> cache = new Dictionary<Type, Messages>();

        public MethodInfo Start, Update, FixedUpdate, OnGUI, OnTriggerEnter;

        public static Messages Of(Type type)
        {
            if (!cache.TryGetValue(type, out Messages m))
            {
                m = new Messages
                {
                    Start = Find(type, "Start"),
                    Update = Find(type, "Update"),
                    FixedUpdate = Find(type, "FixedUpdate"),
                    OnGUI = Find(type, "OnGUI"),
                    OnTriggerEnter = Find(type, "OnTriggerEnter", typeof(Collider)),
                };
                cache[type] = m;
            }
            return m;
        }

        private static MethodInfo Find(Type type, string name, params Type[] parameters)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, flags, null, parameters, null);
                if (m != null) return m;
            }
            return null;
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MeshRenderer : Renderer { }

    /// <summary>On-screen text. The host lists enabled ones through Engine.Texts().</summary>
    public class GUIText : Behaviour
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; }
        public Font font { get; set; }
        public Vector2 pixelOffset { get; set; }
    }

    /// <summary>Plays nothing; records the clip last asked for.</summary>
    public class Animation : Behaviour
    {
        [field: Not_Cloned] public string Last_Played { get; private set; }

        public bool isPlaying => Last_Played != null;

        public bool Play() { Last_Played ??= "default"; return true; }
        public bool Play(string animation) { Last_Played = animation; return true; }
        public void CrossFade(string animation) => Last_Played = animation;
        public void CrossFadeQueued(string animation) => Last_Played = animation;
    }

    public class ParticleSystem : Component
    {
        public float startSize { get; set; } = 1f;
    }
}
