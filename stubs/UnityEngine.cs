// A plain stand-in for the Unity engine, which doesn't run here: only what src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2(float x, float y)
{
    public float x = x, y = y;

    public override string ToString() => $"({x}, {y})";
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}

public struct Quaternion
{
    public static Quaternion identity;
}

public struct Color(float r, float g, float b, float a)
{
    public float r = r, g = g, b = b, a = a;

    public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
}

public struct Bounds
{
    public Vector3 extents;
}

public class RangeAttribute(float min, float max) : Attribute;

public enum KeyCode
{
    Space
}

public static class Input
{
    public static float horizontal, vertical;
    public static bool space, anyKeyDown;

    /// <summary>
    /// Any axis name other than "Horizontal" gives the vertical value here, whereas Unity throws
    /// for an axis that is not set up.
    /// </summary>
    public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : vertical;

    public static bool GetKeyDown(KeyCode key) => key == KeyCode.Space && space;
}

public static class Time
{
    public static float deltaTime;
}

public static class Screen
{
    public static int width = 800, height = 600;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class Object
{
    public string name;

    /// <summary>
    /// The rotation argument is ignored here, unlike Unity, which applies it; components are copied
    /// field by field, so reference fields such as a renderer's material stay shared.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name);
        foreach (var component in original.components)
        {
            var clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        copy.transform.position = position;
        return copy;
    }
}

public class GameObject : Object
{
    public static readonly List<GameObject> scene = new();
    public readonly List<Component> components = new();
    public readonly Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
}

public class MonoBehaviour : Component
{
    // The host calls Start, Update and FixedUpdate by name, as Unity does.
    public void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(this, null);
}

public class Material
{
    readonly Dictionary<string, Vector2> offsets = new();

    public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;

    public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
}

public class Renderer : Component
{
    public Material material = new();
}

public class SpriteRenderer : Renderer
{
    public bool flipX;
    public Color color = new Color(1, 1, 1, 1);
    public Bounds bounds;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class BoxCollider2D : Component;

public class Animator : Component;

// A world unit is a screen pixel.
public class Camera : Component
{
    /// <summary>
    /// Any camera counts here, whereas Unity returns the first enabled camera tagged MainCamera.
    /// </summary>
    public static Camera main => GameObject.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

    public Vector3 ScreenToWorldPoint(Vector3 position) => position;

    public Vector3 WorldToScreenPoint(Vector3 position) => position;
}
