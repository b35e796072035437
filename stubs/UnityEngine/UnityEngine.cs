// Stand-in for the Unity engine, not Unity: only the members the scripts call, run frame by frame
// on simulated time by Engine.Run. Requests finish at once through one HttpClient.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class GameObject
{
    internal static List<GameObject> scene = new List<GameObject>();
    internal List<Component> components = new List<Component>();
    public string name;
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    /// <summary>
    /// Unlike Unity, which runs Awake and OnEnable inside AddComponent on an active object, this
    /// stub only attaches the component; Engine.Run wakes it on its next frame.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SetActive(bool value)
    {
        if (activeSelf == value) return;
        activeSelf = value;
        foreach (var behaviour in components.OfType<MonoBehaviour>())
        {
            if (value) behaviour.Enable();
            else if (behaviour.awake)
            {
                behaviour.Call("OnDisable");
                Engine.Stop(behaviour, null);
            }
        }
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }
}

public class MonoBehaviour : Component
{
    internal bool awake, started;

    internal object Call(string method) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

    internal void Enable()
    {
        if (!awake)
        {
            awake = true;
            Call("Awake");
        }
        Call("OnEnable");
    }

    public Coroutine StartCoroutine(IEnumerator routine) => Engine.Start(this, routine, null);

    public Coroutine StartCoroutine(string methodName) => Engine.Start(this, (IEnumerator)Call(methodName), methodName);

    public void StopCoroutine(string methodName) => Engine.Stop(this, methodName);

    public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.now + time));

    public static void print(object message) => Console.WriteLine(message);
}

// Runs the frames: Awake and OnEnable, Start, Update, then the coroutines and invokes that are due.
public static class Engine
{
    class Routine
    {
        public MonoBehaviour owner;
        public string name;
        public IEnumerator steps;
        public int frame;  // resumes no sooner than this frame
        public float at;   // and no sooner than this time
    }

    static List<Routine> routines = new List<Routine>();
    internal static List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
    static int frame;
    internal static float now => frame * Time.deltaTime;

    static IEnumerable<MonoBehaviour> Live() =>
        GameObject.scene.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.gameObject.activeSelf);

    public static void Run(float seconds)
    {
        for (int end = frame + (int)(seconds / Time.deltaTime); frame < end;)
        {
            frame++;
            foreach (var b in Live()) if (!b.awake) b.Enable();
            foreach (var b in Live()) if (!b.started) { b.started = true; b.Call("Start"); }
            foreach (var b in Live()) if (b.started) b.Call("Update");
            foreach (var r in routines.ToList()) if (routines.Contains(r) && frame >= r.frame && now >= r.at) Step(r);
            foreach (var i in invokes.ToList()) if (now >= i.at && invokes.Remove(i)) i.owner.Call(i.method);
        }
    }

    internal static Coroutine Start(MonoBehaviour owner, IEnumerator steps, string name)
    {
        var routine = new Routine { owner = owner, steps = steps, name = name };
        routines.Add(routine);
        Step(routine);
        return new Coroutine();
    }

    static void Step(Routine routine)
    {
        if (!routine.steps.MoveNext()) routines.Remove(routine);
        routine.frame = frame + 1;
        routine.at = now + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
    }

    internal static void Stop(MonoBehaviour owner, string name) =>
        routines.RemoveAll(r => r.owner == owner && (name == null || r.name == name));

    internal static void Load(string name)
    {
        foreach (var o in GameObject.scene.ToList()) o.SetActive(false);
        GameObject.scene.Clear();
        routines.Clear();
        invokes.Clear();
        SceneManager.scenes[name]();
    }
}

public class Coroutine { }

public class AsyncOperation { }

public class WaitForSeconds
{
    internal float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Time
{
    /// <summary>
    /// Fixed at 1/32 of a second here, whereas Unity's deltaTime varies with each frame's real
    /// duration.
    /// </summary>
    public static float deltaTime => 1 / 32f;
}

public static class Random
{
    static System.Random random = new System.Random();

    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);

    /// <summary>
    /// Prints exactly as Log does; Unity marks it as a warning in its console.
    /// </summary>
    public static void LogWarning(object message) => Console.WriteLine(message);
}

public static class Application
{
    /// <summary>
    /// Prints the address instead of opening it as Unity does.
    /// </summary>
    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

    public static void LoadLevel(string name) => Engine.Load(name);
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

public class Material
{
    Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

    public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;

    public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
}

public class Sprite { }

public class Texture
{
    public int width, height;
}

public class Texture2D : Texture
{
    public Texture2D(int width, int height) => (this.width, this.height) = (width, height);
}

public class CanvasGroup : Component
{
    public float alpha;
}

public class WWW : IDisposable
{
    static HttpClient http = new HttpClient();
    byte[] bytes;

    public string error;

    public WWW(string url) => bytes = Get(url, out error);

    public void Dispose() { }

    public string text => Encoding.UTF8.GetString(bytes);

    // A PNG's size is in its header; anything else gets an 8x8 error texture, as in Unity.
    public Texture2D texture => bytes.Length > 24 && Encoding.ASCII.GetString(bytes, 1, 3) == "PNG"
        ? new Texture2D(BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20)))
        : new Texture2D(8, 8);

    internal static byte[] Get(string url, out string error)
    {
        error = null;
        try
        {
            return http.GetAsync(url).Result.Content.ReadAsByteArrayAsync().Result;
        }
        catch (Exception e)
        {
            error = e.GetBaseException().Message;
            return new byte[0];
        }
    }
}
