// A plain stand-in for the engine (UnityEngine, its UI, EventSystems and TMPro): only what the scripts call.
// Nothing is drawn; the host hands the pointer's events in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector2(float x, float y)
    {
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x}, {y})";
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color magenta => new Color(1, 0, 1, 1);
    }

    public record struct Color32(byte r, byte g, byte b, byte a)
    {
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public static class Debug
    {
        // Logs go to standard error, so standard output holds what the host prints.
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Resources
    {
        // What the host has put there, by path.
        public static Dictionary<string, object> assets = new Dictionary<string, object>();
        public static T Load<T>(string path) where T : class => assets.GetValueOrDefault(path) as T;
    }

    public static class Input
    {
        // Set by the host; mouseButtonUp lasts one frame.
        public static Vector3 mousePosition;
        public static bool mouseButtonUp;
        /// <summary>
        /// The button argument is ignored; Unity reports each button separately.
        /// </summary>
        public static bool GetMouseButtonUp(int button) => mouseButtonUp;
    }

    public class Camera
    {
        public static Camera main = new Camera();
        // Nothing is drawn, so screen and world points are the same.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class SerializeField : Attribute { }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName;
    }

    public class ScriptableObject { }

    public class Sprite { }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        // Every object gets a RectTransform, as UI objects do.
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = Add(new RectTransform());
            foreach (var type in types)
            {
                Add((Component)Activator.CreateInstance(type));
            }
        }

        internal T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component, new() => Add(new T());
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>
        /// This and GetComponentsInChildren include inactive objects, while Unity's default
        /// overloads skip them.
        /// </summary>
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        // This object first, then its children depth first.
        public T[] GetComponentsInChildren<T>() =>
            transform.Tree().SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();

        // Copies the object and its components, not its children; the transform, first, stays its own.
        public static GameObject Instantiate(GameObject original)
        {
            // Unity's Instantiate copies the children as well.
            var copy = new GameObject(original.name + "(Clone)") { activeSelf = original.activeSelf };
            foreach (var item in original.components.Skip(1))
            {
                copy.Add((Component)item.MemberwiseClone());
            }
            return copy;
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        List<Transform> children = new List<Transform>();

        /// <summary>
        /// Parent positions are simply added; Unity also applies the parents' rotation and scale.
        /// </summary>
        public Vector3 position => parent == null ? localPosition : parent.position + localPosition;

        /// <summary>
        /// localPosition is kept as it is, while Unity's SetParent by default changes it to keep
        /// the world position.
        /// </summary>
        public void SetParent(Transform value)
        {
            parent?.children.Remove(this);
            parent = value;
            value?.children.Add(this);
        }

        internal IEnumerable<Transform> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Animator : Component
    {
        // The state played last.
        public string state;
        public void Play(string stateName) => state = stateName;
    }

    public class LineRenderer : Component
    {
        Vector3[] positions = new Vector3[0];

        public int numPositions
        {
            get => positions.Length;
            set => Array.Resize(ref positions, value);
        }

        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public Vector3 GetPosition(int index) => positions[index];
    }

    public class MonoBehaviour : Component
    {
        bool awoken, started;

        // The host's call: one frame of the scene under root, each message called by reflection.
        public static void Frame(GameObject root)
        {
            // Awake waits for the next Frame here, while Unity calls it when AddComponent adds a
            // script to an active object; Update also reaches inactive objects here, unlike Unity.
            var all = root.transform.GetComponentsInChildren<MonoBehaviour>();
            var waking = all.Where(b => !b.awoken).ToList();
            waking.ForEach(b => { b.awoken = true; b.Send("Awake"); });
            waking.ForEach(b => b.Send("OnEnable"));
            foreach (var item in all.Where(b => !b.started))
            {
                item.started = true;
                item.Send("Start");
            }
            foreach (var item in all)
            {
                item.Send("Update");
            }
            Input.mouseButtonUp = false;
        }

        void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color;
    }

    public class GridLayoutGroup : Component
    {
        public Vector2 cellSize;
        public Vector2 spacing;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}

namespace TMPro
{
    using UnityEngine;

    public class TextMeshProUGUI : Component
    {
        public string text;
        public float fontSize;
        public void SetText(string value) => text = value;
    }
}
