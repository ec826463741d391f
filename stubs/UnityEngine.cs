// A plain stand-in for the Unity engine's API: only what src/ calls and what host/ needs to play
// the engine's part. It renders nothing and detects no collisions; host/ types the contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 zero => default;
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}

public class Object
{
    public static T FindObjectOfType<T>() =>
        SceneManager.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component { }

public class Collider2D : Component { }

public class Transform
{
    public Vector3 position;
    public Vector3 right => new Vector3(1, 0, 0);
    public Vector3 up => new Vector3(0, 1, 0);
}

public class GameObject : Object
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = new();

    public GameObject(string name) { this.name = name; SceneManager.objects.Add(this); }

    public void SetActive(bool value) { activeSelf = value; }

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

    // Calls the method, private or not, on each script of this object that has it.
    public void SendMessage(string method, object value = null)
    {
        foreach (var c in components)
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(c, value == null ? null : new[] { value });
    }
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public float angularVelocity;

    // A mass of 1, as every body here has.
    public void AddForce(Vector2 force) { velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime); }
    public void MovePosition(Vector2 position) { transform.position = position; }
}

public class PhysicsMaterial2D { public float bounciness; }

public class Collision2D { public GameObject gameObject; }

public enum KeyCode { D, LeftArrow }

public static class Input
{
    // Set by the host: the axes held, and the keys that went down for this frame.
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keysDown = new();
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

public static class Time { public static float deltaTime = 0.02f; }

public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

public static class Application
{
    // Ends the host's loop.
    public static bool quitting;
    public static void Quit() { quitting = true; }
}
