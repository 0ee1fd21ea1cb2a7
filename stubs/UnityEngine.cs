// A plain stand-in for the Unity engine: the members that src/ calls, and a frame loop (World)
// that sends Unity's messages. No rendering, no physics beyond box overlap.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion
{
    public Vector3 eulerAngles;
    public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new(x, y, z) };
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Input
{
    public static Vector3 mousePosition;
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 localScale = new(1, 1, 1);
    public Vector3 eulerAngles => rotation.eulerAngles;
    // Nothing is drawn: the canvas places nothing.
    public void SetParent(Transform parent, bool worldPositionStays) { }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
    {
        var copy = new GameObject(original.gameObject.name + "(Clone)").Add((T)original.MemberwiseClone());
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }
}

public class GameObject
{
    public string name;
    public Transform transform = new();
    internal List<Component> components = new();
    internal bool started;

    public GameObject(string name)
    {
        this.name = name;
        World.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new() => Add(new T());

    internal T Add<T>(T c) where T : Component
    {
        c.gameObject = this;
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Calls the method on each component that has it, private or not.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
        {
            var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class MonoBehaviour : Component
{
}

public class Canvas : Component
{
}

// A box of the object's scale around its position.
public class Collider2D : Component
{
    internal HashSet<Collider2D> touching = new();

    internal bool Overlaps(Collider2D o)
    {
        Vector3 d = transform.position - o.transform.position, size = transform.localScale + o.transform.localScale;
        return Math.Abs(d.x) * 2 < size.x && Math.Abs(d.y) * 2 < size.y;
    }
}

// Looks along +z at x = y = 0, 50 pixels to a unit; screen z is the depth.
public class Camera : Component
{
    public static Camera main;
    public Vector3 WorldToScreenPoint(Vector3 p) => new(p.x * 50 + 400, p.y * 50 + 300, p.z - transform.position.z);
    public Vector3 ScreenToWorldPoint(Vector3 s) => new((s.x - 400) / 50, (s.y - 300) / 50, s.z + transform.position.z);
}

// The frame loop: Start once to each new object, the trigger messages, then Update.
public static class World
{
    public static List<GameObject> objects = new();

    public static void Frame()
    {
        foreach (var o in objects.Where(o => !o.started).ToList())
        {
            o.started = true;
            o.SendMessage("Start");
        }
        var boxes = objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
        foreach (var a in boxes)
        {
            var now = boxes.Where(b => b != a && a.Overlaps(b)).ToHashSet();
            foreach (var b in now.Except(a.touching)) a.gameObject.SendMessage("OnTriggerEnter2D", b);
            foreach (var b in a.touching.Except(now)) a.gameObject.SendMessage("OnTriggerExit2D", b);
            a.touching = now;
        }
        objects.ToList().ForEach(o => o.SendMessage("Update"));
    }
}
