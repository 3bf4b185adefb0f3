// Stand-in for the Unity engine (UnityEngine), not Unity's code: Transform, the place of an object
// in its hierarchy with local position, rotation and scale, and world values through the parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform() { }

        [Not_Cloned] private Transform parent_transform;
        [Not_Cloned] internal readonly List<Transform> children = new List<Transform>();

        private Vector3 local_position = Vector3.zero;
        private Quaternion local_rotation = Quaternion.identity;
        private Vector3 local_scale = Vector3.one;

        public Vector3 localPosition { get => local_position; set => local_position = value; }
        public Quaternion localRotation { get => local_rotation; set => local_rotation = value; }
        public Vector3 localScale { get => local_scale; set => local_scale = value; }

        // ---- hierarchy ----

        /// <summary>Setting the parent keeps the local values as they are (use SetParent to keep the world place).</summary>
        public Transform parent { get => parent_transform; set => Set_Parent(value, false); }

        /// <summary>
        /// In Unity the parent property keeps the world position, rotation and scale, as
        /// SetParent(p) does. In this stub only these SetParent overloads keep world values, while
        /// assigning parent leaves the local values unchanged.
        /// </summary>
        public void SetParent(Transform parent) => Set_Parent(parent, true);
        public void SetParent(Transform parent, bool worldPositionStays) => Set_Parent(parent, worldPositionStays);

        internal void Set_Parent(Transform new_parent, bool keep_world)
        {
            for (Transform t = new_parent; t is not null; t = t.parent_transform)
                if (ReferenceEquals(t, this)) return;   // would make a cycle
            Vector3 world_position = position, world_scale = lossyScale;
            Quaternion world_rotation = rotation;
            parent_transform?.children.Remove(this);
            parent_transform = new_parent;
            new_parent?.children.Add(this);
            Engine.Scene_Changed();
            if (!keep_world) return;
            position = world_position;
            rotation = world_rotation;
            local_scale = new_parent is null ? world_scale : Divide(world_scale, new_parent.lossyScale);
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.parent_transform is not null) t = t.parent_transform;
                return t;
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>A direct child by name, or null.</summary>
        public Transform Find(string name)
        {
            // Unity's Transform.Find also accepts a path of names separated by slashes and walks
            // down it. This stub compares only the names of direct children, so a path finds
            // nothing.
            foreach (Transform child in children)
                if (child.name == name) return child;
            return null;
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        // ---- world values ----

        public Vector3 position
        {
            get => parent_transform is null ? local_position : parent_transform.TransformPoint(local_position);
            set => local_position = parent_transform is null ? value : parent_transform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parent_transform is null ? local_rotation : parent_transform.rotation * local_rotation;
            set => local_rotation = parent_transform is null ? value : Quaternion.Inverse(parent_transform.rotation) * value;
        }

        /// <summary>World scale (rotation between levels is ignored).</summary>
        public Vector3 lossyScale =>
            parent_transform is null ? local_scale : Vector3.Scale(parent_transform.lossyScale, local_scale);

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * Vector3.right;

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 p = local_position + local_rotation * Vector3.Scale(local_scale, point);
            return parent_transform is null ? p : parent_transform.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = parent_transform is null ? point : parent_transform.InverseTransformPoint(point);
            return Divide(Quaternion.Inverse(local_rotation) * (p - local_position), local_scale);
        }

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        // ---- movement in the object's own axes (Space.Self) ----

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void Rotate(Vector3 eulerAngles) => local_rotation = local_rotation * Quaternion.Euler(eulerAngles);
        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));
        public void Rotate(Vector3 axis, float angle) => local_rotation = local_rotation * Quaternion.AngleAxis(angle, axis);

        private static Vector3 Divide(Vector3 a, Vector3 b) =>
            new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
    }
}
