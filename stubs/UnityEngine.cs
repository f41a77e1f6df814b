// A plain stand-in for the parts of the Unity engine that the scripts and the example call; not the engine.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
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

    public class GameObject : Object
    {
        readonly List<Component> components = new();
        public readonly Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // As the engine: calls that method, of any access, on each component of an active object;
        // the most derived one where a class hides its base's.
        public void SendMessage(string methodName)
        {
            if (!activeSelf) return;
            foreach (var component in components)
                for (var type = component.GetType(); type != null; type = type.BaseType)
                {
                    var method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                    if (method == null) continue;
                    method.Invoke(component, null);
                    break;
                }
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

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    // An orthographic camera; the last one made is the main one.
    public class Camera : Component
    {
        public static Camera main;
        public float orthographicSize = 5;
        public int pixelWidth = 800, pixelHeight = 600;

        public Camera() { main = this; }

        // The screen's height spans twice the size in world units, centred on the camera.
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            var at = transform.position;
            return new Vector3(at.x + orthographicSize * (2 * point.x - pixelWidth) / pixelHeight,
                at.y + orthographicSize * (2 * point.y - pixelHeight) / pixelHeight, at.z + point.z);
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Time
    {
        public static float time;
    }

    public class Renderer : Component
    {
        public Material material = new();
    }

    public class Material
    {
        public Texture2D mainTexture;
    }

    // Missing art: a named, blank placeholder.
    public class Texture2D : Object
    {
        public Texture2D(string name) { this.name = name; }
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }
}
