// Stand-in for the Unity engine (namespace UnityEngine), not Unity itself: only the members that the
// game's scripts and the console example call, doing just enough that the scripts run outside the engine.
// MonoBehaviour.RunFrame is the engine's own frame loop, which Unity has no name for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public Transform transform;
        public bool activeSelf = true;
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity runs Awake as a component is added; this stub never calls Awake, only Start at
            // the next frame.
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                MonoBehaviour.behaviours.Add(behaviour);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unlike Unity, children of an inactive object stay active here.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;

        // A child keeps its place relative to its parent, and so moves with it.
        public Vector3 position
        {
            // Unlike Unity, the parent's rotation and scale are ignored both ways.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    public class MonoBehaviour : Component
    {
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static List<(IEnumerator routine, float resumeAt)> waiting = new List<(IEnumerator, float)>();
        private bool started;

        public void StartCoroutine(IEnumerator routine) => Resume(routine);

        private static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
        }

        private void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        // One frame of deltaTime seconds: Start once before the first Update, Update on each behaviour
        // whose GameObject is active, in the order they were added, then the coroutines whose wait is over.
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            List<MonoBehaviour> active = behaviours.Where(b => b.gameObject.activeSelf).ToList();
            foreach (MonoBehaviour behaviour in active.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in active)
                behaviour.Call("Update");
            var due = waiting.Where(w => w.resumeAt <= Time.time).ToList();
            waiting.RemoveAll(due.Contains);
            foreach (var (routine, _) in due)
                Resume(routine);
            Input.mouseButtonDown = false;
        }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    // Set by the code that plays the host's part; a press lasts one frame.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseButtonDown;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    // Unity keeps its log apart from the screen.
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public class Camera : Component
    {
        public float orthographicSize;
    }

    public class Animation : Component
    {
        public string playing;
        public void Play(string clip) => playing = clip;

        public void Stop(string clip)
        {
            if (playing == clip)
                playing = null;
        }
    }

    // No sound outside the engine.
    public class AudioSource : Component
    {
        public void Play() { }
    }

    // A blank placeholder: the art is not in the repository.
    public class Sprite
    {
        public string name;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
    }

    public struct Vector2
    {
        public float x, y;
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored; Unity adds the required component itself.
        /// </summary>
        public RequireComponent(Type type) { }
    }
}
