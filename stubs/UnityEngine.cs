// Stand-in for the Unity engine: just the members that the mod calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponentInChildren<T>() => gameObject.GetComponentsInChildren().OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    // Runs the routine to its end at once.
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
        }
    }
}

public class Transform : Component
{
    public List<Transform> children = new List<Transform>();
    public Vector3 localPosition;
    public Quaternion localRotation;

    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class GameObject
{
    public Transform transform;
    List<Component> components = new List<Component>();

    public GameObject() => transform = AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    // This object's components, then its children's: a child added on the way comes too.
    public IEnumerable<Component> GetComponentsInChildren() => components.ToList().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren()));

    // Calls the method, private ones too, as the player loop calls Start and Update.
    public void BroadcastMessage(string methodName)
    {
        foreach (Component component in GetComponentsInChildren())
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

public struct Vector3
{
    public static Vector3 zero;
}

public struct Quaternion
{
    public static Quaternion identity;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public enum AudioType
{
    WAV
}

public class AudioClip
{
    public string name;
}

public class AudioSource : Component
{
    // Stands in for the speakers.
    public void PlayOneShot(AudioClip clip) => Console.WriteLine(clip.name);
}
