// A plain stand-in for the parts of the Unity engine that src/ and the example call; not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly List<Component> components = new List<Component>();
        public GameObject(string name) { this.name = name; AddComponent(typeof(Transform)); }
        /// <summary>
        /// Only sets the flag, unlike Unity, which also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
        public Transform transform => GetComponent<Transform>();
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component { public Vector3 position; }
    public class MonoBehaviour : Component { }
    public class Collider : Component { }
    public class SphereCollider : Collider { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public void AddForce(Vector3 force) { velocity = velocity + force * Time.deltaTime; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// Fixed at 0.02 seconds scaled by timeScale, unlike Unity, where deltaTime is the measured
        /// length of the last frame.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
    }

    public enum KeyCode { W, A, S, D }

    public static class Input
    {
        public static HashSet<string> held = new HashSet<string>();
        public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLower());
        public static bool GetKey(string name) => held.Contains(name);
    }

    /// <summary>
    /// Quit only raises a flag, unlike Unity, which closes the running player.
    /// </summary>
    public static class Application { public static bool quitting; public static void Quit() { quitting = true; } }

    public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The example loads it at the end of the frame.
        public static int? sceneToLoad;
        public static void LoadScene(int sceneBuildIndex) { sceneToLoad = sceneBuildIndex; }
    }
}
