// Part of the plain stand-in for the Unity engine (see UnityEngine.cs): what the engine does for the
// scripts, and no more. A level holds the scripts added since it began; a frame advances the time,
// calls each script's Start once before its first Update, then Update, then resumes each coroutine
// whose WaitForSeconds has passed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static double time;
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(IEnumerator routine, double resumeAt)> waiting = new List<(IEnumerator, double)>();

        /// <summary>Begins a level anew: time 0, no scripts, no coroutines.</summary>
        public static void LoadScene()
        {
            time = 0;
            scripts.Clear();
            started.Clear();
            waiting.Clear();
        }

        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            var running = scripts.Where(script => script.isActiveAndEnabled).ToList();
            foreach (var script in running)
            {
                if (started.Add(script))
                {
                    Call(script, "Start");
                }
            }
            foreach (var script in running)
            {
                Call(script, "Update");
            }
            foreach (var due in waiting.Where(entry => entry.resumeAt <= time).ToList())
            {
                waiting.Remove(due);
                Resume(due.routine);
            }
        }

        /// <summary>Runs a coroutine on to its next yield.</summary>
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waiting.Add((routine, time + ((WaitForSeconds)routine.Current).seconds));
            }
        }

        static void Call(MonoBehaviour script, string message)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.CreateDelegate<Action>(script)();
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Only here so that the scripts' using line compiles: the host plays the clicks.</summary>
    public class EventSystem
    {
    }
}
