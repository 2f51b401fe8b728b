// Stand-in for the Unity engine: only the members that src/ and example/ call, and a frame loop in
// Unity's order. No physics engine, no renderer.
namespace UnityEngine;

using System.Reflection;

public enum KeyCode { LeftArrow, RightArrow, UpArrow, DownArrow, R, Escape }
public class HideInInspector : Attribute { }
public class TextAreaAttribute : Attribute { public TextAreaAttribute(int minLines, int maxLines) { } }
public class ScriptableObject { }
public class Texture2D { }
public class Collision { }
public struct Quaternion { }
public struct Color { public float a; }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 left => new(-1, 0, 0);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 back => new(0, 0, -1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

public static class Mathf { public static float Min(float a, float b) => Math.Min(a, b); }
/// <summary>
/// Time.deltaTime is fixed at one sixtieth of a second here, unlike Unity, where it is measured
/// each frame.
/// </summary>
public static class Time { public static float deltaTime = 1 / 60f, time; }

public static class Application
{
    public static bool isPlaying = true;
    public static void Quit() => isPlaying = false;
}

public static class Input
{
    public static HashSet<KeyCode> held = new(), last = new();
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name;
    public Transform transform;
    public bool activeSelf = true;
    public List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, params object[] value)
    {
        foreach (var behaviour in components.OfType<MonoBehaviour>())
            behaviour.Message(methodName, value);
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
}

public class Collider : Component { }

public class Camera : Component
{
    public static Camera main;
    public float orthographicSize = 5;
    /// <summary>
    /// Camera.main is the last camera built here, not the enabled camera tagged MainCamera as in
    /// Unity.
    /// </summary>
    public Camera() => main = this;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// AddForce ignores mass and scales by the frame step, while Unity divides by mass and uses the
    /// fixed step.
    /// </summary>
    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
}

public class MonoBehaviour : Component
{
    bool started;
    List<(string methodName, float time)> invoked = new();

    public void Invoke(string methodName, float time) => invoked.Add((methodName, Time.time + time));

    internal void Message(string methodName, object[] value)
    {
        if (!started)
        {
            started = true;
            Message("Start", []);
        }
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        GetType().GetMethod(methodName, flags)?.Invoke(this, value);
        if (methodName == "Update")
        {
            foreach (var due in invoked.FindAll(i => i.time <= Time.time))
            {
                invoked.Remove(due);
                Message(due.methodName, []);
            }
        }
    }
}

public static class Engine
{
    public static void Frame()
    {
        // One FixedUpdate runs per frame with no gravity or collisions, while Unity may run
        // several or none.
        Send("FixedUpdate");
        foreach (var body in GameObject.scene.SelectMany(o => o.components.OfType<Rigidbody>()))
            body.transform.position += body.velocity * Time.deltaTime;
        Send("Update");
        Send("LateUpdate");
        Input.last = new(Input.held);
        Time.time += Time.deltaTime;
    }

    static void Send(string message)
    {
        foreach (var o in GameObject.scene.FindAll(o => o.activeSelf))
            o.SendMessage(message);
    }
}
