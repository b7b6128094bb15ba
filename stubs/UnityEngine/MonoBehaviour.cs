// Stand-in for the Unity engine (the host, not rebuilt): scripts, coroutines and the frame step
// that the example and the tests run in Unity's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Host.Coroutines.Add((this, routine));
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        internal void Receive(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class WaitForSeconds
    {
        internal readonly float until;

        public WaitForSeconds(float seconds)
        {
            until = Host.Time + seconds;
        }
    }

    /// <summary>The scene and its clock, and one frame of Unity's player loop.</summary>
    public static class Host
    {
        public const float FrameLength = 0.02f;
        public static float Time;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> Coroutines = new List<(MonoBehaviour, IEnumerator)>();

        /// <summary>An empty scene at time 0, with no level asked for.</summary>
        public static void Reset()
        {
            Objects.Clear();
            Coroutines.Clear();
            Time = 0;
            Application.levelAsked = null;
            Application.quitting = false;
        }

        /// <summary>Start once before the first Update, Update on each script of an active object,
        /// then the coroutines started before this frame resume; then the clock moves on.</summary>
        public static void Frame()
        {
            var resuming = Coroutines.ToArray();
            foreach (var script in Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray())
            {
                if (!script.started)
                {
                    script.started = true;
                    script.Receive("Start", null);
                }
                script.Receive("Update", null);
            }
            foreach (var coroutine in resuming)
            {
                var waiting = coroutine.routine.Current is WaitForSeconds wait && Time < wait.until;
                if (coroutine.owner.gameObject.destroyed || !waiting && !coroutine.routine.MoveNext())
                    Coroutines.Remove(coroutine);
            }
            Time += FrameLength;
        }
    }
}
