// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class Object
{
    public string name;
    public static void Destroy(GameObject obj) => obj.destroyed = true;
    public static void DestroyObject(GameObject obj) => Destroy(obj);
    /// <summary>
    /// Only name, tag and transform are copied here, where Unity's Instantiate also clones the
    /// original's components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)")
            { tag = original.tag, transform = new() { position = position, rotation = rotation } };
        GameObject.scene.Add(copy);
        return copy;
    }
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public string tag;
    public bool destroyed;
    public Transform transform = new();
    public List<Component> components = new();
    public GameObject(string name) => this.name = name;
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public GUIText guiText => gameObject.GetComponent<GUIText>();
}

public class MonoBehaviour : Component
{
    public record Repeat(MonoBehaviour target, string method, float rate) { public float due; }
    public static List<Repeat> repeats = new();
    public void InvokeRepeating(string method, float time, float repeatRate) =>
        repeats.Add(new(this, method, repeatRate) { due = time });
}

public class Transform { public Vector3 position; public Quaternion rotation; }
public class GUIText : Component { public string text; }
public record Collision(GameObject gameObject);
public class GUISkin { }
public class Texture { }
public enum ScaleMode { StretchToFill }
public struct Quaternion { }
public record WaitForSeconds(float seconds);

public record struct Vector3(float x, float y, float z);

public record struct Rect(float x, float y, float width, float height)
{
    public override string ToString() => $"({x}, {y}) {width} x {height}";
}

/// <summary>
/// Fixed here, where Unity reports the real screen size.
/// </summary>
public static class Screen { public static int width = 1280, height = 720; }

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class GUI
{
    public static GUISkin skin;
    public static string pressed;
    public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend) =>
        Console.WriteLine($"texture {r} {mode}");
    public static bool Button(Rect r, string text)
    {
        Console.WriteLine($"button {text} {r}");
        return text == pressed;
    }
}

public static class Application
{
    public static int? levelToLoad;
    public static bool quit;
    public static void LoadLevel(int index) => levelToLoad = index;
    public static void OpenURL(string url) => Console.WriteLine("open " + url);
    /// <summary>
    /// Only sets a flag here, which Host.Main checks before reading each line.
    /// </summary>
    public static void Quit()
    {
        Console.WriteLine("quit");
        quit = true;
    }
}
