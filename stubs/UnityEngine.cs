// Stands in for the Unity engine: what CircleScript calls, and Frame, one Unity frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { Space }
public enum Color { white, red, green, blue }
public class Material { public Color color; }
public class Renderer { public Material material = new(); }
public class TextMesh { public string text; }

public class GameObject
{
    public List<object> components = new();
    public T GetComponent<T>() => (T)components.Find(c => c is T);
}

public class WaitForSeconds { public float end; public WaitForSeconds(float seconds) => end = Time.time + seconds; }

public static class Time { public static float deltaTime, time; }

public static class Input
{
    public static KeyCode? down;
    public static bool GetKeyDown(KeyCode key) => key == down;
}

public static class Mathf { public static float Round(float f) => System.MathF.Round(f); }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public class MonoBehaviour
{
    public GameObject gameObject = new();
    List<IEnumerator> coroutines = new();
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) coroutines.Add(routine); }
    public void StopAllCoroutines() => coroutines.Clear();
    public void SendMessage(string methodName) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);

    public void Frame(float deltaTime, KeyCode? key = null)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        Input.down = key;
        SendMessage("Update");
        // Only WaitForSeconds yields are handled: a coroutine that yields null would throw here,
        // whereas Unity resumes it on the next frame.
        coroutines.RemoveAll(c => ((WaitForSeconds)c.Current).end <= Time.time && !c.MoveNext());
    }
}
