// Stand-in for Unity (not Unity itself): vectors, rotations and a plain physics step with no gravity
// and no collisions, only rigidbody motion and trigger entry.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new Quaternion { w = 1 };

        /// <summary>Rotation by z, then x, then y degrees, as Unity composes Euler angles.</summary>
        public static Quaternion Euler(Vector3 euler)
        {
            double r = Math.PI / 360;
            double cx = Math.Cos(euler.x * r), sx = Math.Sin(euler.x * r), cy = Math.Cos(euler.y * r), sy = Math.Sin(euler.y * r);
            double cz = Math.Cos(euler.z * r), sz = Math.Sin(euler.z * r);
            return new Quaternion
            {
                x = (float)(sx * cy * cz + cx * sy * sz),
                y = (float)(cx * sy * cz - sx * cy * sz),
                z = (float)(cx * cy * sz - sx * sy * cz),
                w = (float)(cx * cy * cz + sx * sy * sz),
            };
        }
    }

    public enum ForceMode { Force }

    public class Collider : Component
    {
        public bool isTrigger;
        /// <summary>
        /// Every collider here is an axis-aligned box of this size centred on its object, whatever
        /// its rotation. Unity's colliders take their shape from subclasses such as BoxCollider.
        /// </summary>
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
                && Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
        }
    }

    public class Rigidbody : Component
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public Vector3 velocity;
        public float mass = 1f;

        public void AddForce(float x, float y, float z, ForceMode mode) => velocity = velocity + new Vector3(x, y, z) * (Engine.frameTime / mass);

        /// <summary>Moves every active rigidbody by one frame and sends OnTriggerEnter on a first overlap with a trigger.</summary>
        internal static void Simulate()
        {
            var bodies = new List<Rigidbody>();
            var triggers = new List<Collider>();
            foreach (GameObject go in Engine.objects)
            {
                if (!go.activeInHierarchy) continue;
                if (go.GetComponent<Rigidbody>() is Rigidbody body) bodies.Add(body);
                if (go.GetComponent<Collider>() is Collider c && c.isTrigger) triggers.Add(c);
            }
            foreach (Rigidbody body in bodies) body.transform.position = body.transform.position + body.velocity * Engine.frameTime;
            touching.RemoveWhere(pair => pair.Item1 == null || pair.Item2 == null || !pair.Item1.Overlaps(pair.Item2));
            foreach (Rigidbody body in bodies)
            {
                Collider own = body.GetComponent<Collider>();
                if (own == null) continue;
                // OnTriggerEnter goes only to the moving body's scripts, and fires again only
                // after the two have separated. Unity also sends it to the trigger's own object.
                foreach (Collider trigger in triggers)
                    if (trigger != own && own.Overlaps(trigger) && touching.Add((own, trigger)))
                        foreach (MonoBehaviour b in body.gameObject.GetComponents<MonoBehaviour>()) b.Send("OnTriggerEnter", trigger);
            }
        }
    }
}
