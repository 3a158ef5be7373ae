// Stand-in for the Unity engine's player loop: the host calls Frame() to run one frame with
// simulated time (pending Awake/Start, scene loads, then coroutines). Nothing sleeps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float deltaTime = 1f / 30;
        public static double time;
        public static int frameCount;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Component> pending = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();

        // Empties the scene and every queue, for a fresh start in the same process.
        public static void Reset()
        {
            roots.Clear(); pending.Clear(); coroutines.Clear(); loads.Clear();
        }

        // Takes a GameObject out of the scene so that it stays an asset to instantiate (a prefab).
        public static GameObject Prefab(GameObject go)
        {
            roots.Remove(go);
            return go;
        }

        public static void Frame()
        {
            frameCount++;
            time += deltaTime;
            var ready = pending.Where(c => c.gameObject.activeInHierarchy).ToList();
            foreach (var c in ready) Call(c, "Awake");
            foreach (var c in ready)
            {
                pending.Remove(c);
                Call(c, "Start");
            }
            foreach (var op in loads) op.Advance();
            loads.RemoveAll(op => op.isDone);
            foreach (var c in coroutines.ToArray())
                if (!c.done && (c.owner.gameObject.destroyed || c.Ready())) c.Step();
            coroutines.RemoveAll(c => c.done);
        }

        // Runs frames until the condition holds or the frame limit is reached; says which.
        public static bool RunUntil(Func<bool> condition, int maxFrames = 1000)
        {
            for (int i = 0; i < maxFrames && !condition(); i++) Frame();
            return condition();
        }

        static void Call(Component c, string method)
        {
            var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null) m.Invoke(c, null);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            c.Step();
            if (!c.done) coroutines.Add(c);
            return c;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        object waitFor;
        int yieldFrame;
        double yieldTime;

        internal bool Ready()
        {
            if (waitFor is WaitForSeconds w) return Engine.time - yieldTime >= w.seconds - 1e-6;
            if (waitFor is WWW www) return www.isDone;
            if (waitFor is AsyncOperation op) return op.isDone;
            if (waitFor is Coroutine nested) return nested.done;
            return Engine.frameCount > yieldFrame;
        }

        internal void Step()
        {
            if (owner.gameObject.destroyed || !routine.MoveNext())
            {
                done = true;
                return;
            }
            waitFor = routine.Current;
            yieldFrame = Engine.frameCount;
            yieldTime = Engine.time;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
