// Stand-in for the Unity engine, not Unity itself: only the members that src/ calls, plus the small
// engine part that runs the scripts (live objects, frames, messages called by name, scenes by name).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>A live copy of the object, its components with their field values and its children.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject { tag = original.tag };
            copy.SetActive(original.activeSelf);
            foreach (var component in original.components)
            {
                copy.Attach(component.CopyFor(copy));
            }
            copy.transform.position = position;
            foreach (var child in original.transform.children)
            {
                Instantiate(child.gameObject, child.position - original.transform.position + position, rotation).transform.SetParent(copy.transform);
            }
            return copy;
        }

        /// <summary>The object gets no more calls and leaves its parent; its children go with it.</summary>
        public static void Destroy(Object obj)
        {
            var gameObject = (GameObject)obj;
            Engine.live.Remove(gameObject);
            foreach (var child in gameObject.transform.children.ToArray())
            {
                Destroy(child.gameObject);
            }
            gameObject.transform.SetParent(null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CopyFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject()
        {
            transform = new Transform { gameObject = this };
            Engine.live.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        /// <summary>Calls the method of that name on every component that has one, as physics events arrive.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToArray())
            {
                component.GetType().GetMethod(methodName, Engine.AnyInstance)?.Invoke(component, new[] { value });
            }
        }

        // A UI component makes its object a UI object, with a RectTransform: add it before children.
        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is UIBehaviour && !(transform is RectTransform))
            {
                transform = new RectTransform { gameObject = this, position = transform.position };
            }
            return component;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;
        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }

    /// <summary>The engine part: the live objects, and the frames in which their scripts are called by name.</summary>
    public static class Engine
    {
        internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        /// <summary>The objects of the active scene that are not destroyed, for the host to look at.</summary>
        public static IReadOnlyList<GameObject> liveObjects => live;

        /// <summary>Starts afresh, as a new run of the game: time 0, no objects, the first build scene active.</summary>
        public static void Reset(params string[] buildScenes)
        {
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            SceneManager.buildScenes = buildScenes;
            SceneManager.LoadScene(0);
        }

        /// <summary>Runs one frame of that many seconds: Start where due, FixedUpdate, Update, then coroutines.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var script in Scripts())
            {
                if (started.Add(script)) Call(script, "Start");
            }
            if (Time.timeScale > 0)
            {
                foreach (var script in Scripts()) Call(script, "FixedUpdate");
            }
            foreach (var script in Scripts()) Call(script, "Update");
            foreach (var coroutine in coroutines.ToArray())
            {
                if (Time.time >= coroutine.resumeAt && coroutines.Remove(coroutine)) Resume(coroutine.owner, coroutine.routine);
            }
        }

        /// <summary>Fills a script's [SerializeField] field, as Unity's scene loading does.</summary>
        public static void SetField(object script, string fieldName, object value) => script.GetType().GetField(fieldName, AnyInstance).SetValue(script, value);

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (live.Contains(owner.gameObject) && routine.MoveNext())
            {
                coroutines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
            }
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            foreach (var gameObject in live.ToArray())
            {
                foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (live.Contains(gameObject) && gameObject.activeSelf) yield return script;
                }
            }
        }

        static void Call(MonoBehaviour script, string methodName) => script.GetType().GetMethod(methodName, AnyInstance, Type.EmptyTypes)?.Invoke(script, null);
    }
}
