// Stand-in for the Unity engine (UnityEngine), not Unity's code: the base of engine objects, with
// null-like comparison of destroyed objects, Instantiate (hierarchy cloning), Destroy and lookups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>Marks an engine bookkeeping field that Instantiate does not copy to the clone.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class Not_Cloned : Attribute { }

    public class Object
    {
        [Not_Cloned] private string object_name = "";
        [Not_Cloned] internal bool destroyed;

        public virtual string name { get => object_name; set => object_name = value; }

        internal static bool Alive(Object o) => o is not null && !o.destroyed;

        // A destroyed object compares equal to null and converts to false, as in Unity.
        public static implicit operator bool(Object o) => Alive(o);

        public static bool operator ==(Object a, Object b)
        {
            if (a is null || b is null) return !Alive(a) && !Alive(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o ? this == o : other is null && !Alive(this);

        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

        public override string ToString() => $"{name} ({GetType().Name})";

        // ---- Instantiate ----

        public static Object Instantiate(Object original) => Clone(original, false, default, default);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Clone(original, true, position, rotation);

        // ---- Destroy ----

        /// <summary>Destroys the object at the end of the current frame.</summary>
        public static void Destroy(Object obj) => Destroy(obj, 0f);

        /// <summary>Destroys the object at the end of the first frame at least t seconds (game time) from now.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (Alive(obj)) Engine.Schedule_Destroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.gameObject;
            if (g is not null) g.keep_on_load = true;
        }

        /// <summary>Every live scene object of the given type; the array's runtime type is type[].</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            if (type == null || !typeof(Object).IsAssignableFrom(type)) return new Object[0];
            var found = new List<Object>();
            foreach (GameObject g in Engine.Live_Objects())
            {
                if (type.IsInstanceOfType(g)) found.Add(g);
                foreach (Component c in g.components)
                    if (type.IsInstanceOfType(c)) found.Add(c);
            }
            var result = (Object[])Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) result[i] = found[i];
            return result;
        }

        // ---- Cloning ----

        private static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source is null)
            {
                // An asset (texture, clip, font): a plain copy under the clone name.
                var copy = (Object)original.MemberwiseClone();
                copy.destroyed = false;
                copy.name = original.name + "(Clone)";
                return copy;
            }

            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component from, Component to)>();
            GameObject root = Copy_Tree(source, null, map, pairs);
            foreach (var (from, to) in pairs) Copy_Fields(from, to, from.GetType(), map);

            root.name = source.name + "(Clone)";
            root.transform.localPosition = placed ? position : source.transform.position;
            root.transform.localRotation = placed ? rotation : source.transform.rotation;
            return original is Component ? (Object)map[original] : root;
        }

        private static GameObject Copy_Tree(GameObject from, Transform parent, Dictionary<object, object> map,
                                            List<(Component, Component)> pairs)
        {
            var to = new GameObject(from.name) { tag = from.tag };
            map[from] = to;
            map[from.transform] = to.transform;
            pairs.Add((from.transform, to.transform));
            foreach (Component c in from.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                to.Attach(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            if (parent is not null) to.transform.Set_Parent(parent, false);
            foreach (Transform child in from.transform.children)
                Copy_Tree(child.gameObject, to.transform, map, pairs);
            return to;
        }

        private const BindingFlags Instance_Fields =
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>Copies every instance field of the type chain, except engine bookkeeping.</summary>
        private static void Copy_Fields(object from, object to, Type type, Dictionary<object, object> map)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Instance_Fields))
                    if (!f.IsDefined(typeof(Not_Cloned), false))
                        f.SetValue(to, Remap(f.GetValue(from), map));
        }

        /// <summary>Re-points references into the cloned hierarchy; copies arrays, lists and serializable classes.</summary>
        private static object Remap(object value, Dictionary<object, object> map)
        {
            switch (value)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out object clone) ? clone : o;
                case string: return value;
                case Array array:
                    var copy = (Array)array.Clone();
                    if (!array.GetType().GetElementType().IsValueType)
                        for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                    return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) list.Add(Remap(item, map));
                return list;
            }
            if (Is_Serializable_Class(type))
            {
                object copy = RuntimeHelpers.GetUninitializedObject(type);
                Copy_Fields(value, copy, type, map);
                return copy;
            }
            return value;
        }

        /// <summary>A script's own [Serializable] class (like Player_Control's Boundary), copied by value as Unity does.</summary>
        internal static bool Is_Serializable_Class(Type type) =>
            type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(type)
            && !typeof(Delegate).IsAssignableFrom(type) && type.Assembly != typeof(object).Assembly;
    }
}
