// A plain stand-in for the Unity engine: only what src/ and the example call.
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Vectors
{
    extension(Vector3 v)
    {
        public static Vector3 down => -Vector3.UnitY;
        public static Vector3 forward => Vector3.UnitZ;
        public float y => v.Y;
    }
}

// Holds Euler angles but turns only about y, the one rotation src/ makes.
public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion identity => default;
    public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
    public static Vector3 operator *(Quaternion rotation, Vector3 v) => Vector3.Transform(v, System.Numerics.Matrix4x4.CreateRotationY(rotation.eulerAngles.Y * System.MathF.PI / 180));
}

public enum LayerMask { }

public static class Time
{
    public static float deltaTime, timeScale = 1;
}

public static class Random
{
    public static Quaternion rotation => Quaternion.Euler(0, Range(0f, 360f), 0);
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public class Object
{
    /// <summary>
    /// Makes an empty object at position and ignores original and rotation, while Unity clones
    /// original with its components and applies rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new() { transform = { position = position } };
}

public class GameObject
{
    public static List<GameObject> all = [];
    public List<Component> components = [];
    public Transform transform = new();
    public int layer;
    public bool activeSelf = true;

    public GameObject() => all.Add(this);

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
        // Sends OnEnable or OnDisable even when the state is unchanged, and leaves Awake to Tick.
        // Unity calls Awake at once on first activation and sends OnEnable or OnDisable only on a
        // real change.
        components.Where(c => c.awake).ToList().ForEach(c => c.Send(value ? "OnEnable" : "OnDisable"));
    }

    public static void Tick(float seconds)
    {
        List<Component> active = all.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
        active.Where(c => !c.awake).ToList().ForEach(c => { c.awake = true; c.Send("Awake"); c.Send("OnEnable"); });
        Time.deltaTime = seconds * Time.timeScale;
        active.ForEach(c => c.Send("Update"));
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public bool awake;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    public void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Transform
{
    public Vector3 position;
    public Transform transform => this;
}

public class MonoBehaviour : Component;

public class Collider : Component;

public static class Physics
{
    /// <summary>
    /// Tests only each object's position against the radius, while Unity tests collider shapes.
    /// </summary>
    public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) => GameObject.all
        .Where(o => o.activeSelf && (layerMask & 1 << o.layer) != 0 && Vector3.Distance(o.transform.position, position) <= radius)
        .SelectMany(o => o.components.OfType<Collider>()).ToArray();
}

public class Animator : Component
{
    public string state = "Idle";
    public Dictionary<(string, string), string> transitions = [];
    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new(state);
    public void SetTrigger(string name) => state = transitions.GetValueOrDefault((state, name), state);
}

public record struct AnimatorStateInfo(string name)
{
    public bool IsName(string name) => name == this.name;
}
