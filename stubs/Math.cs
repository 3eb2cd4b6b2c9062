// Stands in for the Unity engine's value types and math helpers.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Prints the full float here, while Unity's Vector2.ToString rounds to a fixed number of
        /// decimal places.
        /// </summary>
        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 zero { get { return new Vector3(); } }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        /// <summary>Moves t back and forth between 0 and length.</summary>
        public static float PingPong(float t, float length)
        {
            float repeated = t - (float)Math.Floor(t / (length * 2)) * length * 2;
            return length - Math.Abs(repeated - length);
        }

        public static float Clamp01(float value)
        {
            return Math.Clamp(value, 0f, 1f);
        }
    }
}
