// Stand-in for the Unity engine's player loop, for the host (the example and the tests): runs
// frames over the scene's objects the way the engine does, and posts the player's clicks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float step = 1f / 30;
        public static float time;
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        static readonly HashSet<Component> awoken = new HashSet<Component>(), started = new HashSet<Component>();
        internal static (float x, float y)? click;

        /// <summary>Advances the clock one step: Awake and Start on new components, then Update, due
        /// Invoke calls, due coroutines, LateUpdate and OnGUI.</summary>
        public static void Frame()
        {
            time += step;
            Each("Awake", awoken);
            Each("Start", started);
            Each("Update");
            foreach (var invoke in invokes.Where(invoke => invoke.due <= time).ToList())
            {
                invokes.Remove(invoke);
                if (Live(invoke.owner)) Call(invoke.owner, invoke.method);
            }
            foreach (var routine in routines.Where(routine => routine.due <= time).ToList())
            {
                routines.Remove(routine);
                if (Live(routine.owner)) Resume(routine.owner, routine.routine);
            }
            Each("LateUpdate");
            Each("OnGUI");
            click = null;
        }

        public static void Run(float seconds)
        {
            for (float end = time + seconds; time < end;) Frame();
        }

        /// <summary>A mouse click at a screen point, seen by the next OnGUI.</summary>
        public static void Click(float x, float y) { click = (x, y); }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((owner, routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        static bool Live(Component component)
        {
            return component.gameObject.activeSelf && scene.Contains(component.gameObject);
        }

        static void Each(string method, HashSet<Component> once = null)
        {
            foreach (var component in scene.SelectMany(gameObject => gameObject.components).ToList())
            {
                if (Live(component) && (once == null || once.Add(component))) Call(component, method);
            }
        }

        static void Call(Component component, string method)
        {
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
        }
    }
}
