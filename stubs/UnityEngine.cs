// Plain stand-in for the Unity engine: the members the project calls, and Engine.Frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// An object in the scene.
/// </summary>
public class GameObject
{
    internal static List<GameObject> s_scene = new();
    internal List<MonoBehaviour> m_components = new();
    public Transform transform = new();

    public GameObject(string name)
    {
        transform.name = name;
        s_scene.Add(this);
    }

    public static T[] FindObjectsOfType<T>() => s_scene.SelectMany(o => o.m_components).OfType<T>().ToArray();

    public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : MonoBehaviour, new() => Add(new T());

    internal T Add<T>(T component) where T : MonoBehaviour
    {
        component.gameObject = this;
        m_components.Add(component);
        Engine.Send(component, "Awake");
        return component;
    }
}

/// <summary>
/// A script on a GameObject.
/// </summary>
public class MonoBehaviour
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public static GameObject Instantiate(GameObject original)
    {
        GameObject copy = new GameObject(original.transform.name);
        original.m_components.ForEach(c => copy.Add((MonoBehaviour)c.MemberwiseClone()));
        return copy;
    }

    public static void Destroy(GameObject obj) => GameObject.s_scene.Remove(obj);
}

/// <summary>
/// The list of an object's children.
/// </summary>
public class Transform : List<Transform>
{
    public string name;

    public void SetParent(Transform parent) => parent.Add(this);
}

/// <summary>
/// The frame's time.
/// </summary>
public static class Time
{
    public static float deltaTime;
}

/// <summary>
/// An error of the engine.
/// </summary>
public class UnityException(string message) : System.Exception(message);

/// <summary>
/// The engine's part: plays frames.
/// </summary>
public static class Engine
{
    private static HashSet<MonoBehaviour> s_started = new();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (MonoBehaviour component in GameObject.FindObjectsOfType<MonoBehaviour>())
        {
            if (s_started.Add(component)) Send(component, "Start");
            Send(component, "Update");
        }
    }

    internal static void Send(MonoBehaviour component, string message) =>
        component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
}
