// A stand-in for the Unity engine, not the engine itself: its maths, time and random numbers,
// with only the members that the game's scripts call.
using System;

namespace UnityEngine
{
    public record struct Vector2(float x, float y);

    public record struct Rect(float x, float y, float width, float height);

    /// <summary>
    /// Equality here is exact, field by field; Unity's == on Vector3 allows a tiny tolerance.
    /// </summary>
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            var length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            return length <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / length);
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    /// <summary>
    /// Holds only the three Euler angles, unlike Unity's four-component quaternion, and offers only
    /// Euler and rotating a vector.
    /// </summary>
    public struct Quaternion
    {
        Vector3 euler;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { euler = new Vector3(x, y, z) };

        // Turns v about z, then x, then y, as the engine does.
        public static Vector3 operator *(Quaternion rotation, Vector3 v)
        {
            (v.x, v.y) = Turn(v.x, v.y, rotation.euler.z);
            (v.y, v.z) = Turn(v.y, v.z, rotation.euler.x);
            (v.z, v.x) = Turn(v.z, v.x, rotation.euler.y);
            return v;
        }

        static (float, float) Turn(float a, float b, float degrees)
        {
            var r = degrees * MathF.PI / 180;
            return (a * MathF.Cos(r) - b * MathF.Sin(r), a * MathF.Sin(r) + b * MathF.Cos(r));
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        // Takes the short way round.
        public static float LerpAngle(float a, float b, float t) => Lerp(a, a + ((b - a) % 360 + 540) % 360 - 180, t);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }
}
