//Steht für die Unity-Engine ein: Vektoren, Rotationen, Mathf und Random
using System;

namespace UnityEngine
{
    //Ein Punkt im Raum
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }

    //Eine Rotation, von den Skripten nur gespeichert
    public struct Quaternion
    {
    }

    //Mathematische Hilfsfunktionen
    public static class Mathf
    {
        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }
    }

    //Zufallszahlen
    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        //Zufallszahl zwischen min und max
        public static float Range(float min, float max)
        {
            // Never returns max, unlike Unity's float Range, which includes it.
            return min + (float)random.NextDouble() * (max - min);
        }
    }
}
