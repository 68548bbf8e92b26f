// Stand-in for Unity's engine, not Unity's code: only the members the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine {
    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static float Distance(Vector3 a, Vector3 b) {
            var d = a - b;
            return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    /// <summary>Keeps the Euler angles it was made from; nothing here turns anything.</summary>
    public struct Quaternion {
        public Vector3 eulerAngles;
        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    public struct Color {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public static class RenderSettings {
        public static Color fogColor;
        public static float fogDensity;
    }

    public static class Time {
        public static float deltaTime { get; internal set; }
    }

    public static class Random {
        static readonly System.Random rng = new System.Random();

        /// <summary>max is excluded.</summary>
        public static int Range(int min, int max) => rng.Next(min, max);

        /// <summary>
        /// This float Range never returns max, while Unity's float Range can return it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public static class Resources {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>What the host registered under the path, null otherwise.</summary>
        public static Object Load(string path) => assets.TryGetValue(path, out var asset) ? asset : null;
    }
}
