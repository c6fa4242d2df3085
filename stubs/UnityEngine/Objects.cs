// A stand-in for the Unity engine, not the engine itself: its objects and components, with only
// the members that the game's scripts call, and the frame loop that the engine would run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a null reference is false here; Unity's operator also answers false for a destroyed
        /// object.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Only the flag changes: Engine.Frame still runs Start, Update and coroutines of
        /// behaviours on an inactive object, which Unity does not.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                Engine.Add(behaviour);
            Engine.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Physics is not rebuilt: a trigger arrives as a message.
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToArray())
                if (Engine.Call(component, methodName, value) is IEnumerator routine)
                    ((MonoBehaviour)component).StartCoroutine(routine);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal bool started;

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName));

        public void StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            if (coroutine.Resume())
                coroutines.Add(coroutine);
        }
    }

    public class Coroutine
    {
        readonly IEnumerator routine;
        int frame = -1;
        float until;

        internal Coroutine(IEnumerator routine) => this.routine = routine;

        // Runs to the next yield once it is due, and answers false once it has ended: a WaitForSeconds
        // holds it until its end, anything else until the next frame.
        internal bool Resume()
        {
            if (frame == Engine.frameCount || Time.time < until)
                return true;
            if (!routine.MoveNext())
                return false;
            frame = Engine.frameCount;
            until = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            return true;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void LookAt(Transform target)
        {
            var d = target.position - position;
            var pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z));
            eulerAngles = new Vector3(Degrees(pitch), Degrees(MathF.Atan2(d.x, d.z)), 0);
        }

        static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;
    }

    // The engine's part: the scene's behaviours and its frames.
    public static class Engine
    {
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static int frameCount;

        internal static void Add(MonoBehaviour behaviour) => behaviours.Add(behaviour);

        public static void NewScene() => behaviours.Clear();

        public static void Frame(float deltaTime)
        {
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var scene = behaviours.ToArray();
            foreach (var behaviour in scene.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in scene)
                Call(behaviour, "Update");
            // FixedUpdate runs once per frame, after Update, with the frame's deltaTime; Unity
            // runs it on a fixed step, zero or more times per frame, before Update.
            foreach (var behaviour in scene)
                Call(behaviour, "FixedUpdate");
            foreach (var behaviour in scene)
                foreach (var coroutine in behaviour.coroutines.ToArray())
                    if (!coroutine.Resume())
                        behaviour.coroutines.Remove(coroutine);
            foreach (var behaviour in scene)
                Call(behaviour, "LateUpdate");
        }

        // The scripts' lifecycle methods are private, so they are found by name.
        internal static object Call(Component component, string methodName, params object[] args)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(component, args);
        }
    }
}
