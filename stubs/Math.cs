// Stand-in for the engine's math types (Vector2, Vector3, Vector4, Quaternion, Mathf, Color, Random,
// AnimationCurve): plain, not the engine. Quaternions are kept in double precision and read back as
// the engine reads them: Euler(x, y, z) turns about z, then x, then y; readings lie in [0, 360).
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        internal float this[int i]
        {
            get => i == 0 ? x : i == 1 ? y : z;
            set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
        }

        internal float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public void Normalize()
        {
            var m = magnitude;
            this = m > 1e-5f ? this * (1 / m) : new Vector3(0, 0, 0);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        /// <summary>
        /// Exact comparison here, unlike Unity, whose == treats vectors within about 1e-5 of each
        /// other as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);
    }

    public struct Quaternion
    {
        readonly double x, y, z, w;

        Quaternion(double x, double y, double z, double w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        internal static Quaternion identity => new Quaternion(0, 0, 0, 1);

        static Quaternion Axis(double degrees, int axis)
        {
            double h = degrees * Math.PI / 360, s = Math.Sin(h);
            return new Quaternion(axis == 0 ? s : 0, axis == 1 ? s : 0, axis == 2 ? s : 0, Math.Cos(h));
        }

        public static Quaternion Euler(float x, float y, float z) => Axis(y, 1) * Axis(x, 0) * Axis(z, 2);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        internal Quaternion inverse => new Quaternion(-x, -y, -z, w);

        internal Vector3 Apply(Vector3 v)
        {
            var r = this * new Quaternion(v.x, v.y, v.z, 0) * inverse;
            return new Vector3((float)r.x, (float)r.y, (float)r.z);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            double u = Math.Clamp(t, 0f, 1f), dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = dot < 0 ? -1 : 1;
            dot = Math.Min(Math.Abs(dot), 1);
            double angle = Math.Acos(dot), sa = Math.Sin(angle);
            double ka = sa < 1e-9 ? 1 - u : Math.Sin((1 - u) * angle) / sa, kb = sign * (sa < 1e-9 ? u : Math.Sin(u * angle) / sa);
            var q = new Quaternion(ka * a.x + kb * b.x, ka * a.y + kb * b.y, ka * a.z + kb * b.z, ka * a.w + kb * b.w);
            var n = Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        /// <summary>
        /// The reading, as the engine gives it: x within [-90, 90] folded into [0, 360); where x is
        /// 90 or 270 the whole turn about the vertical goes into y and z reads 0.
        /// </summary>
        public Vector3 eulerAngles
        {
            get
            {
                double r00 = 1 - 2 * (y * y + z * z), r02 = 2 * (x * z + w * y), r10 = 2 * (x * y + w * z);
                double r11 = 1 - 2 * (x * x + z * z), r12 = 2 * (y * z - w * x), r20 = 2 * (x * z - w * y), r22 = 1 - 2 * (x * x + y * y);
                double cosX = Math.Sqrt(r10 * r10 + r11 * r11);
                double ex = Math.Atan2(-r12, cosX);
                bool gimbal = cosX < 1e-9;
                double ey = gimbal ? Math.Atan2(-r20, r00) : Math.Atan2(r02, r22);
                double ez = gimbal ? 0 : Math.Atan2(r10, r11);
                return new Vector3(Reading(ex), Reading(ey), Reading(ez));
            }
        }

        static float Reading(double radians)
        {
            double d = radians * 180 / Math.PI + 360;
            if (d >= 360) d -= 360;
            var f = (float)d;
            return f >= 360 || f < 1e-4f ? 0 : f;
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
        public static float Abs(float f) => Math.Abs(f);

        /// <summary>The shortest turn from current to target, in (-180, 180].</summary>
        public static float DeltaAngle(float current, float target)
        {
            float delta = (target - current) % 360;
            return delta > 180 ? delta - 360 : delta <= -180 ? delta + 360 : delta;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color black => new Color(0, 0, 0);
        public static Color red => new Color(1, 0, 0);
        internal static Color white => new Color(1, 1, 1);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do v = new Vector3(Next(), Next(), Next());
                while (v.magnitude > 1);
                return v;
            }
        }

        static float Next() => (float)(source.NextDouble() * 2 - 1);
    }

    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    public class AnimationCurve
    {
        readonly Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }

        /// <summary>Linear between keys, held flat before the first and after the last.</summary>
        public float Evaluate(float time)
        {
            // Keys are joined by straight lines here. Unity interpolates with each key's tangents,
            // which the two-argument Keyframe sets flat, so between (0, 1) and (1, 0) Unity eases
            // rather than falling linearly.
            if (keys.Length == 0) return 0;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                {
                    Keyframe a = keys[i - 1], b = keys[i];
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            return keys[keys.Length - 1].value;
        }
    }
}
