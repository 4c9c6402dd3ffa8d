// Stand-in for the Unity engine: only the members that src/ and example/Host.cs call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name) { transform = { position = position } };
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            // Only Start is sent, and right away. Unity also runs Awake on the copy and clones
            // components fully, not shallowly.
            copy.SendMessage("Start");
            return copy;
        }

        /// <summary>
        /// Removes the object at once; Unity destroys it at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.objects.Remove(obj);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        public static List<GameObject> objects = new();
        internal List<Component> components = new();
        public string tag;
        public int layer;
        public bool activeSelf = true;
        public Transform transform = new();

        public GameObject(string name) { this.name = name; objects.Add(this); }
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
        public static GameObject FindGameObjectWithTag(string tag) => objects.Find(o => o.tag == tag);

        public T AddComponent<T>() where T : Component, new() { var component = new T { gameObject = this }; components.Add(component); return component; }

        /// <summary>
        /// A component without the method is skipped silently; Unity's default logs an error when
        /// nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var component in components)
            {
                component.GetType().GetMethod(methodName, flags)?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Transform { public Vector3 position; public Quaternion rotation; }
    public struct Quaternion { }

    public struct Vector2
    {
        public float x, y;
        public static Vector2 up => new Vector2 { y = 1 };
        public static Vector2 operator *(Vector2 a, float d) => new Vector2 { x = a.x * d, y = a.y * d };
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public class Rigidbody2D : Component { public Vector2 velocity; }
    public class Collision2D { }
    public class Collider2D : Component { }
    public class AudioClip : Object { }
    public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Debug.Log("sound " + clip.name); }
    public enum KeyCode { Space, E }

    public static class Input
    {
        public static string[] keysDown = { };
        public static bool GetKeyDown(KeyCode key) => Array.IndexOf(keysDown, key.ToString().ToLower()) >= 0;
    }

    public static class Time { public static float deltaTime; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Random
    {
        static System.Random random = new();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class SerializeFieldAttribute : Attribute { }
    public class ContextMenuAttribute : Attribute { public ContextMenuAttribute(string itemName) { } }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        static Scene activeScene;
        public static Action build; // set by the host
        public static Scene GetActiveScene() => activeScene;

        /// <summary>
        /// The scene is built at once from the host's delegate; Unity finishes loading in a later
        /// frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            activeScene.name = sceneName;
            GameObject.objects.Clear();
            build();
            GameObject.objects.ForEach(o => o.SendMessage("Awake"));
            GameObject.objects.ForEach(o => o.SendMessage("Start"));
        }
    }
}
