// Stands in for Unity's engine so that the game's scripts can run outside Unity: only the members
// that they and the start call. No physics engine, no path finding, no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Removes a GameObject from the scene at once and ignores anything else. Unity defers
        /// destruction to the end of the frame and also destroys components.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                SceneManager.objects.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        public string name, tag;
        public Transform transform;
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
            {
                var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null && SceneManager.objects.Contains(this))
                    method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 position;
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"({x:0.####}, {y:0.####}, {z:0.####})");
    }

    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// <summary>
        /// Adds force times fixedDeltaTime to velocity at once, as if mass were 1. Unity applies
        /// the force at the next physics step and divides it by mass.
        /// </summary>
        public void AddForce(float x, float y, float z)
        {
            velocity = velocity + new Vector3(x, y, z) * Time.fixedDeltaTime;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Escape }

    public static class Input
    {
        public static List<KeyCode> held = new List<KeyCode>();
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quitAsked;
        public static void Quit() => quitAsked = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static string next;
        public static void LoadScene(string sceneName) => next = sceneName;
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Component
    {
        public Vector3 destination;
    }
}
