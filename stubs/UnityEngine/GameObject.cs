// Stand-in for the Unity engine (UnityEngine), not Unity's code: GameObject, the holder of components,
// and the static lookups over live scene objects.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool is_prefab;      // root of a prefab: outside the scene
        internal bool keep_on_load;   // DontDestroyOnLoad

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }

        /// <summary>A new object joins the scene: Find sees it at once, messages start next frame.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.Register(this);
        }

        public GameObject gameObject => this;
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public GUIText guiText => GetComponent<GUIText>();
        public Animation animation => GetComponent<Animation>();

        /// <summary>Live and in the scene: not destroyed and not part of a prefab.</summary>
        internal bool In_Scene => !destroyed && !transform.root.gameObject.is_prefab;

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        /// <summary>On this object or, depth first, on its descendants.</summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            T own = GetComponent<T>();
            if (own is not null) return own;
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found is not null) return found;
            }
            return null;
        }

        /// <summary>All on this object and its descendants, depth first.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            var found = new List<T>();
            Collect(transform, found);
            return found.ToArray();
        }

        private static void Collect<T>(Transform t, List<T> found) where T : Component
        {
            foreach (Component c in t.gameObject.components)
                if (c is T match) found.Add(match);
            foreach (Transform child in t.children) Collect(child, found);
        }

        /// <summary>On this object or on the nearest ancestor that has one.</summary>
        public T GetComponentInParent<T>() where T : Component
        {
            for (Transform t = transform; t is not null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found is not null) return found;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            // Unity's serializer never leaves a script's [Serializable] class field null.
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.GetValue(c) == null && Is_Serializable_Class(f.FieldType) && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            return c;
        }

        // ---- lookups over live scene objects (never prefabs, never destroyed) ----

        public static GameObject Find(string name)
        {
            foreach (GameObject g in Engine.Live_Objects())
                if (g.name == name) return g;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject g in Engine.Live_Objects())
                if (g.tag == tag) return g;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var found = new List<GameObject>();
            foreach (GameObject g in Engine.Live_Objects())
                if (g.tag == tag) found.Add(g);
            return found.ToArray();
        }
    }
}
