// Plain stand-ins for the Unity engine, Unity.Mathematics, BepInEx and the game with its
// MonoMod hooks: only the members the project calls, so it builds and runs outside the game.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
    }
}

namespace Unity.Mathematics
{
    public struct float2
    {
        public float x, y;
        public static float2 zero => default;
        public float2(float x, float y) => (this.x, this.y) = (x, y);
        public static float2 operator /(float2 f, float d) => new float2(f.x / d, f.y / d);
    }

    public static class math
    {
        public static float sqrt(float x) => (float)Math.Sqrt(x);
    }
}

namespace Unity.Collections
{
    public struct NativeArray<T> where T : struct
    {
        private readonly T[] items;
        public NativeArray(T[] items) => this.items = items;
        public T this[int index] => items[index];
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// This stub discards its arguments, whereas the BepInEx attribute keeps them as the
        /// plugin's GUID, name and version.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }

    public abstract class BaseUnityPlugin
    {
    }
}

public class RainWorld
{
    public void OnModsInit() => On.RainWorld.RunOnModsInit(this);
}

namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
        public static event hook_OnModsInit OnModsInit;

        internal static void RunOnModsInit(global::RainWorld self)
        {
            // The innermost orig has an empty body in this stub, whereas in the game it runs
            // RainWorld's own OnModsInit.
            orig_OnModsInit orig = _ => { };
            foreach (hook_OnModsInit hook in OnModsInit?.GetInvocationList() ?? Array.Empty<Delegate>())
            {
                orig_OnModsInit inner = orig;
                orig = s => hook(inner, s);
            }
            orig(self);
        }
    }
}
