// Stand-in for Unity's value types and static helpers: Vector2, Vector3, Color, Mathf, Random,
// Time, Debug, Screen, Application, Handheld.
using System;
using System.IO;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
        /// <summary>Halves go to the even neighbour, as in Unity: 90.5 gives 90. Adding 0 turns a
        /// negative zero into 0, so -0.2 prints "0" as it does on the engine.</summary>
        public static float Round(float f) => (float)Math.Round(f) + 0f;
        public static int Abs(int v) => Math.Abs(v);
        public static float Abs(float v) => Math.Abs(v);
        public static int Max(int a, int b) => Math.Max(a, b);
        public static float Min(float a, float b) => Math.Min(a, b);
    }

    public static class Random
    {
        static System.Random gerador = new System.Random();
        public static void InitState(int seed) { gerador = new System.Random(seed); }
        /// <summary>min..max-1, or min when the range is empty.</summary>
        public static int Range(int min, int max) => max <= min ? min : gerador.Next(min, max);
    }

    public static class Time
    {
        /// <summary>The fixed step the player runs at.</summary>
        public static float deltaTime = 0.02f;
        public static float time;
    }

    public static class Debug
    {
        /// <summary>Host side: the log file (a player's Player.log); null writes nowhere.</summary>
        public static string LogPath;
        public static void Log(object message)
        {
            if (LogPath != null) File.AppendAllText(LogPath, message + Environment.NewLine);
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width = 480, height = 800;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability => NetworkReachability.NotReachable;
        public static void OpenURL(string url) => Host.Device("[abre] " + url);
        public static void Quit()
        {
            Host.Device("[sai do jogo]");
            Host.QuitRequested = true;
        }
    }

    public static class Handheld
    {
        public static void Vibrate() => Host.Device("[vibra]");
    }
}
