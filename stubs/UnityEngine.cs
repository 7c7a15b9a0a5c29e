// Stand-in for the Unity engine: only what the scripts and example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public float magnitude => MathF.Sqrt(x * x + y * y);

    // Zero stays zero, as in the engine.
    public Vector2 normalized => magnitude > 0 ? this * (1 / magnitude) : this;

    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator -(Vector2 a, Vector2 b) => a + -b;
    public static Vector2 operator -(Vector2 a) => a * -1;
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
}

public enum ForceMode2D
{
    Impulse
}

public class SerializeField : Attribute
{
}

public static class Input
{
    public static Vector2 mousePosition;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class GameObject
{
    /// <summary>
    /// Any tag is accepted here; Unity throws on undefined ones.
    /// </summary>
    public string tag;
    internal List<Component> components = new();

    public GameObject() => AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    // Calls a script's private message, as the engine does.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
            // No receiver is skipped silently, unlike Unity's default error.
            method?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
}

public class Transform : Component
{
    public Vector2 position;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    // Unit mass, the engine's default.
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force;
}

public class Collider2D : Component
{
}

public class MonoBehaviour : Component
{
}
