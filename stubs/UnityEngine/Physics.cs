// Stand-in for the Unity engine (UnityEngine), not Unity's code: Rigidbody, colliders, and a small
// physics step that moves bodies by velocity and reports beginning overlaps as OnTriggerEnter.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
    }

    public abstract class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Vector3 center { get; set; }

        /// <summary>The collider's volume in world space: a sphere or an oriented box.</summary>
        internal abstract Shape World_Shape();

        internal Shape Box(Vector3 half_size)
        {
            Transform t = transform;
            Quaternion r = t.rotation;
            Vector3 s = t.lossyScale;
            return new Shape
            {
                Center = t.TransformPoint(center),
                Axes = new[] { r * Vector3.right, r * Vector3.up, r * Vector3.forward },
                Half = new Vector3(Math.Abs(half_size.x * s.x), Math.Abs(half_size.y * s.y), Math.Abs(half_size.z * s.z)),
            };
        }
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;

        internal override Shape World_Shape()
        {
            Vector3 s = transform.lossyScale;
            float scale = Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            return new Shape { Center = transform.TransformPoint(center), Is_Sphere = true, Radius = radius * scale };
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;

        internal override Shape World_Shape() => Box(size * 0.5f);
    }

    /// <summary>Taken as the box around the capsule.</summary>
    public class CapsuleCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;   // 0 = x, 1 = y, 2 = z

        internal override Shape World_Shape()
        {
            float r = radius, h = Math.Max(height * 0.5f, radius);
            return Box(direction == 0 ? new Vector3(h, r, r) : direction == 2 ? new Vector3(r, r, h) : new Vector3(r, h, r));
        }
    }

    internal struct Shape
    {
        public Vector3 Center;
        public bool Is_Sphere;
        public float Radius;
        public Vector3[] Axes;   // box: unit axes
        public Vector3 Half;     // box: half extents along Axes

        public float Half_Along(int i) => i == 0 ? Half.x : i == 1 ? Half.y : Half.z;

        public float Bound => Is_Sphere ? Radius : Half.magnitude;   // radius of a sphere around the shape

        public static bool Overlap(Shape a, Shape b)
        {
            float reach = a.Bound + b.Bound;
            if ((a.Center - b.Center).sqrMagnitude > reach * reach) return false;
            if (a.Is_Sphere && b.Is_Sphere)
                return (a.Center - b.Center).sqrMagnitude <= (a.Radius + b.Radius) * (a.Radius + b.Radius);
            if (a.Is_Sphere) return Sphere_Box(a, b);
            if (b.Is_Sphere) return Sphere_Box(b, a);
            return Box_Box(a, b);
        }

        private static bool Sphere_Box(Shape sphere, Shape box)
        {
            Vector3 d = sphere.Center - box.Center, closest = box.Center;
            for (int i = 0; i < 3; i++)
            {
                float along = Mathf.Clamp(Vector3.Dot(d, box.Axes[i]), -box.Half_Along(i), box.Half_Along(i));
                closest += box.Axes[i] * along;
            }
            return (sphere.Center - closest).sqrMagnitude <= sphere.Radius * sphere.Radius;
        }

        // Separating axis test for two oriented boxes.
        private static bool Box_Box(Shape a, Shape b)
        {
            Vector3 between = b.Center - a.Center;
            var axes = new List<Vector3>(15);
            axes.AddRange(a.Axes);
            axes.AddRange(b.Axes);
            foreach (Vector3 u in a.Axes)
                foreach (Vector3 v in b.Axes)
                {
                    Vector3 c = Vector3.Cross(u, v);
                    if (c.sqrMagnitude > 1e-6f) axes.Add(c);
                }
            foreach (Vector3 axis in axes)
            {
                float ra = 0, rb = 0;
                for (int i = 0; i < 3; i++)
                {
                    ra += a.Half_Along(i) * Math.Abs(Vector3.Dot(a.Axes[i], axis));
                    rb += b.Half_Along(i) * Math.Abs(Vector3.Dot(b.Axes[i], axis));
                }
                if (Math.Abs(Vector3.Dot(between, axis)) > ra + rb) return false;
            }
            return true;
        }
    }

    /// <summary>The physics step of the frame loop.</summary>
    internal static class Physics_World
    {
        // Collider pairs (lower id, higher id) that overlapped at the last step.
        private static HashSet<(int, int)> touching = new HashSet<(int, int)>();

        internal static void Reset() => touching.Clear();

        internal static void Step(float dt, List<GameObject> scene)
        {
            var colliders = new List<Collider>();
            foreach (GameObject g in scene)
            {
                if (!g.In_Scene) continue;
                foreach (Component c in g.components)
                {
                    if (!c.joined) continue;
                    // Unlike Unity, where a Rigidbody has gravity on by default and non-trigger
                    // colliders push bodies apart, this step only adds velocity times dt to the
                    // position. There is no gravity and no collision response, so bodies pass
                    // through each other.
                    if (c is Rigidbody body && body.velocity != Vector3.zero) body.position += body.velocity * dt;
                }
            }
            foreach (GameObject g in scene)
                if (g.In_Scene)
                    foreach (Component c in g.components)
                        if (c.joined && c is Collider col && col.enabled) colliders.Add(col);

            var shapes = new Shape[colliders.Count];
            var bodies = new Rigidbody[colliders.Count];
            for (int i = 0; i < colliders.Count; i++)
            {
                shapes[i] = colliders[i].World_Shape();
                bodies[i] = colliders[i].GetComponentInParent<Rigidbody>();
            }

            var now = new HashSet<(int, int)>();
            var entering = new List<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Colliders of one object, or of one body (a rigidbody and the children without their own), never meet.
                    if (ReferenceEquals(a.owner, b.owner) || (bodies[i] is not null && ReferenceEquals(bodies[i], bodies[j]))) continue;
                    // Unity raises OnTriggerEnter only when at least one of the two colliders has
                    // isTrigger set and at least one of them has a Rigidbody. This stub checks
                    // neither, so any beginning overlap of two enabled colliders, static ones
                    // included, sends the message.
                    if (!Shape.Overlap(shapes[i], shapes[j])) continue;
                    var key = a.id < b.id ? (a.id, b.id) : (b.id, a.id);
                    now.Add(key);
                    if (!touching.Contains(key)) entering.Add((a, b));
                }
            touching = now;

            foreach (var (a, b) in entering)
            {
                Send_Trigger(a.owner, b);
                Send_Trigger(b.owner, a);
            }
        }

        /// <summary>OnTriggerEnter goes to every script on the object, enabled or not.</summary>
        private static void Send_Trigger(GameObject target, Collider other)
        {
            foreach (Component c in target.components.ToArray())
                if (c is MonoBehaviour m && !m.destroyed)
                    Engine.Send(m, Messages.Of(m.GetType()).OnTriggerEnter, "OnTriggerEnter", other);
        }
    }
}
