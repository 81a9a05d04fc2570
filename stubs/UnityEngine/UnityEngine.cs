// Stand-in for the Unity engine: what the scripts call, and what a host needs to play the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Only null gives false here; Unity's operator also gives false for a destroyed object.
    /// </summary>
    public static implicit operator bool(Object o) => o is not null;
}

public class GameObject : Object
{
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    public string tag;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(UnityEvent)))
        {
            field.SetValue(component, new UnityEvent());
        }
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject FindGameObjectWithTag(string tag) => all.FindLast(g => g.tag == tag);

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var behaviour in components.OfType<MonoBehaviour>())
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // A behaviour without the method is silently skipped; Unity's SendMessage by default
            // logs an error when no component receives the message.
            behaviour.GetType().GetMethod(methodName, flags)?.Invoke(behaviour, value == null ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T[] GetComponentsInChildren<T>() => GameObject.all.Where(g => g.transform.IsChildOf(transform)).SelectMany(g => g.components.OfType<T>()).ToArray();
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;

    public bool IsChildOf(Transform root) => this == root || parent != null && parent.IsChildOf(root);
}

public class MonoBehaviour : Component { }
public class HingeJoint2D : Component { }
public class Collider2D : Component { }

public enum ForceMode2D { Impulse }

public class Rigidbody2D : Component
{
    public Vector2 position;
    public Vector2 velocity;

    // An impulse on a body of Unity's default mass, 1.
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
}

public class Camera : Component
{
    public float orthographicSize = 5;
    public int pixelWidth = 800, pixelHeight = 600;

    public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

    public Vector3 ScreenToWorldPoint(Vector3 p)
    {
        float unit = 2 * orthographicSize / pixelHeight;
        var c = transform.position;
        return new Vector3(c.x + (p.x - pixelWidth / 2f) * unit, c.y + (p.y - pixelHeight / 2f) * unit, c.z + p.z);
    }
}

public static class Input
{
    public static Vector3 mousePosition;
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public AudioClip clip;

    /// <summary>
    /// Logs the clip name instead of playing audio, unlike Unity, which outputs sound and logs
    /// nothing.
    /// </summary>
    public void Play() => Debug.Log("music: " + clip.name);

    public void PlayOneShot(AudioClip clip) => Debug.Log("sound: " + clip.name);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static event Action quitting;

    public static void Quit() => quitting?.Invoke();
}

public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header) { }
}

public class SerializeField : Attribute { }

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    public override string ToString() => $"({x:F2}, {y:F2})";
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

    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        var d = target - current;
        float distance = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        return distance <= maxDistanceDelta ? target : target - d * (1 - maxDistanceDelta / distance);
    }
}
