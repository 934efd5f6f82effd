// Stands in for the Unity engine: only what the scripts and the example call.
namespace UnityEngine;

using System;
using System.Collections.Generic;
using System.Reflection;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

    public static float Distance(Vector3 a, Vector3 b)
    {
        var d = a - b;
        return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }
}

public struct Quaternion {
    public static Quaternion identity;
}

public struct Color {
}

public static class Time {
    public static float time, deltaTime;
}

public static class Random {
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class Object {
    public string name;

    /// <summary>
    /// Unity clones the whole object with its components, but this stub makes a bare GameObject
    /// named with "(Clone)" at the given position.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)");
        copy.transform.position = position;
        return copy;
    }

    /// <summary>
    /// This stub removes the object at once, whereas Unity destroys it at the end of the frame.
    /// </summary>
    public static void Destroy(Object obj)
    {
        GameObject.scene.Remove(obj as GameObject);
        Console.WriteLine($"{obj.name} destroyed at {Time.time}s");
    }
}

public class GameObject : Object {
    internal static List<GameObject> scene = new();
    List<Component> components = new();
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
        transform = AddComponent<Transform>();
    }

    public static GameObject Find(string name) => scene.Find(g => g.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this, name = name };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public void SendMessage(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, args);
}

public class Transform : Component {
    public Vector3 position;

    public void SetParent(Transform parent) =>
        Console.WriteLine($"{name} on {parent.name} at {position}");
}

public class MonoBehaviour : Component {
}

public class Collider : Component {
}

public class AudioSource : Component {
    public void Play() => Console.WriteLine($"{name} plays");
}
