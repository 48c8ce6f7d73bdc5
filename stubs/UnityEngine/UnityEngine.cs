// A plain stand-in for the Unity engine that lets the game's scripts compile and run here: only the
// members that the scripts call, and what the engine does for them (see SceneManager.cs). It is not
// Unity: nothing is drawn, and there is no editor, physics, input or asset loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform, as a UI object has in Unity.
            transform = AddComponent<RectTransform>();
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Sets only this object's own flag: there is no hierarchy, so no children are deactivated
        /// with it, and isActiveAndEnabled reads activeSelf where Unity reads activeInHierarchy.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Calls no Awake or OnEnable on the new component, as Unity's does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script)
            {
                SceneManager.scripts.Add(script);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;

        public bool isActiveAndEnabled => enabled && gameObject.activeSelf;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Unlike Unity's, it returns no Coroutine, and every yielded value must be a
        /// WaitForSeconds, since Resume casts to it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            SceneManager.Resume(routine);
        }
    }

    public class Canvas : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public float aspect => (float)Screen.width / Screen.height;
    }

    public class Sprite : Object
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float a;
    }

    public static class Mathf
    {
        // Halves go to the even neighbour, as in Unity: 49999.5 gives 50000.
        public static float Round(float f) => MathF.Round(f);

        public static int FloorToInt(float f) => (int)MathF.Floor(f);
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1080;

        public static int height { get; private set; } = 1920;

        public static bool fullScreen { get; set; } = true;

        // Takes effect at once: there is no window to wait for.
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Time
    {
        public static float timeSinceLevelLoad => (float)SceneManager.time;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Only raises quitting; unlike Unity's, it ends nothing itself.
        /// </summary>
        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}
