// Stand-in for the Unity engine: the members the scripts call and a small frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static T Instantiate<T>(T original) where T : Component
        {
            // The copy keeps the same name and gets no children, unlike Unity, which appends
            // "(Clone)" and copies the whole hierarchy.
            var copy = new GameObject(original.gameObject.name);
            copy.components.Clear();
            original.gameObject.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
            return copy.GetComponent<T>();
        }

        /// <summary>
        /// Removal is immediate here, whereas Unity destroys the object at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.all.Remove(obj);

        public static T[] FindObjectsOfType<T>() => GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new();
        internal List<Component> components = new();
        bool active = true;
        public string name, tag;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            all.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform => GetComponent<Transform>();
        public bool activeInHierarchy => active && (transform.parent?.gameObject.activeInHierarchy ?? true);

        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        /// <summary>
        /// An undefined tag gives null here, whereas Unity throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        public void SetActive(bool value) => active = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            c.Send("Awake");
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool started;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void Send(string message, params object[] args)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 localPosition, localScale = new Vector3(1, 1, 1);
        public Transform parent;

        public Vector3 position
        {
            // Only the parent's offset applies here, whereas Unity also applies the parent's
            // rotation and scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Transform Find(string name) => GameObject.all.FirstOrDefault(g => g.transform.parent == this && g.name == name)?.transform;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public class Renderer : Component
    {
        public Material material = new();
        public (Vector3 center, Vector3 size) bounds => (transform.position, transform.localScale);
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object { }

    public class Material
    {
        public Vector2 mainTextureScale = new Vector2(1, 1);
    }

    public class Camera : Component
    {
        /// <summary>
        /// The aspect is fixed at 1 here, whereas Unity derives it from the screen.
        /// </summary>
        public float orthographicSize = 5, aspect = 1;
    }

    public class Collider2D : Component { }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public Vector2 velocity;
        internal HashSet<Collider2D> touching = new();
    }

    public class AudioSource : Component
    {
        public bool isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class Time
    {
        /// <summary>
        /// Each frame here uses the same fixed step, whereas Unity's deltaTime varies from frame to
        /// frame.
        /// </summary>
        public const float deltaTime = 0.02f;
        public static float time;
    }

    public static class Random
    {
        static System.Random random = new();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public enum KeyCode { Mouse0 }

    public static class Input
    {
        public static HashSet<KeyCode> held = new();
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory here, whereas Unity saves them between runs.
        /// </summary>
        static Dictionary<string, int> values = new();
        public static int GetInt(string key) => values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Application
    {
        internal static string level;
        public static void LoadLevel(string name) => level = name;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public ButtonClickedEvent onClick = new();

        public class ButtonClickedEvent
        {
            Action listeners;
            public void AddListener(Action call) => listeners += call;
            public void Invoke() => listeners?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> build;

        public static void LoadScene(string name)
        {
            // The new scene is built at once here, whereas Unity loads it on the next frame.
            GameObject.all.Clear();
            build(name);
        }

        public static void Frame()
        {
            var scripts = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Send("Start");
            }
            foreach (var script in scripts.Where(s => s.gameObject.activeInHierarchy))
            {
                script.Send("Update");
            }
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                var p = body.transform;
                body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
                p.position += new Vector3(body.velocity.x * Time.deltaTime, body.velocity.y * Time.deltaTime, 0);
                foreach (var other in Object.FindObjectsOfType<Collider2D>())
                {
                    var q = other.transform;
                    var d = p.position - q.position;
                    // Overlap here is a box test on the scales, and only the body's own object
                    // gets OnTriggerEnter2D; Unity uses the collider shapes and informs both
                    // objects.
                    if (Math.Abs(d.x) >= (p.localScale.x + q.localScale.x) / 2 || Math.Abs(d.y) >= (p.localScale.y + q.localScale.y) / 2)
                    {
                        body.touching.Remove(other);
                    }
                    else if (body.touching.Add(other))
                    {
                        body.gameObject.components.ForEach(c => c.Send("OnTriggerEnter2D", other));
                    }
                }
            }
            Time.time += Time.deltaTime;
            if (Application.level != null)
            {
                LoadScene(Application.level);
                Application.level = null;
            }
        }
    }
}
