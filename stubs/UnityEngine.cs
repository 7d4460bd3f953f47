// Stand-in for the Unity engine: the math and scene types the agent uses, on System.Numerics.
using Numerics = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal Vector3(Numerics.Vector3 v) : this(v.X, v.Y, v.Z)
        {
        }

        internal Numerics.Vector3 Value => new Numerics.Vector3(x, y, z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.Value - b.Value);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.Value + b.Value);

        public static float Distance(Vector3 a, Vector3 b) => Numerics.Vector3.Distance(a.Value, b.Value);
    }

    public struct Quaternion
    {
        const float Radians = System.MathF.PI / 180;

        public float x, y, z, w;

        internal Quaternion(Numerics.Quaternion q)
        {
            x = q.X;
            y = q.Y;
            z = q.Z;
            w = q.W;
        }

        Numerics.Quaternion Value => new Numerics.Quaternion(x, y, z, w);

        // Unity's order: z, then x, then y.
        public static Quaternion Euler(Vector3 degrees) =>
            new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(degrees.y * Radians, degrees.x * Radians, degrees.z * Radians));

        public static Quaternion AngleAxis(float degrees, Vector3 axis) =>
            new Quaternion(Numerics.Quaternion.CreateFromAxisAngle(Numerics.Vector3.Normalize(axis.Value), degrees * Radians));

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.Value * b.Value);

        public static Vector3 operator *(Quaternion q, Vector3 v) => new Vector3(Numerics.Vector3.Transform(v.Value, q.Value));
    }

    public class Transform
    {
        /// <summary>
        /// Assigning parent here leaves localPosition unchanged, so the world position moves;
        /// Unity's parent setter keeps the world position instead.
        /// </summary>
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion localRotation = new Quaternion(Numerics.Quaternion.Identity);

        public Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;

        /// <summary>
        /// position is read-only here, unlike Unity's settable one.
        /// </summary>
        public Vector3 position => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
    }

    public class GameObject
    {
        public readonly Transform transform = new Transform();
    }

    public static class Random
    {
        public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    }
}
