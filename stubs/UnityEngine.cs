// Plain stand-in for the Unity engine: only the members called.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	internal static List<IEnumerator> running = new();
	static List<GameObject> destroyed = new();

	public static GameObject Instantiate(GameObject original, Transform parent)
	{
		var clone = new GameObject { activeSelf = original.activeSelf };
		clone.parts.AddRange(original.parts.Skip(1).Select(part => (Component)part.MemberwiseClone()));
		clone.parts.ForEach(part => part.gameObject = clone);
		clone.transform.SetParent(parent);
		foreach (Transform child in original.transform) Instantiate(child.gameObject, clone.transform);
		return clone;
	}

	/// <summary>
	/// Only queues the object, and EndFrame merely detaches it from its parent, so it goes on
	/// existing, unlike Unity, which destroys it.
	/// </summary>
	public static void Destroy(GameObject obj) => destroyed.Add(obj);

	// Ends a frame: coroutines go on, then the destroyed go.
	public static void EndFrame()
	{
		running.RemoveAll(routine => !routine.MoveNext());
		destroyed.ForEach(obj => obj.transform.SetParent(null));
		destroyed.Clear();
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
	public void StartCoroutine(IEnumerator routine)
	{
		if (routine.MoveNext()) running.Add(routine);
	}
}

public class GameObject : Object
{
	internal List<Component> parts = new();
	public bool activeSelf { get; internal set; } = true;
	public Transform transform => (Transform)parts[0];
	public GameObject() => AddComponent<Transform>();
	public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

	public T AddComponent<T>() where T : Component, new()
	{
		var part = new T { gameObject = this };
		parts.Add(part);
		return part;
	}

	public void SetActive(bool value)
	{
		if (activeSelf != value) SendMessage((activeSelf = value) ? "OnEnable" : "OnDisable");
	}

	public void SendMessage(string methodName)
	{
		// Only non-public methods are found, and a missing receiver is silently skipped; Unity
		// also calls public methods and by default logs an error when no receiver exists.
		foreach (var part in parts) part.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(part, null);
	}
}

public class Transform : Component, IEnumerable
{
	List<Transform> children = new();
	Transform parent;
	public Vector3 localPosition, localScale = Vector3.one, localEulerAngles;
	public int childCount => children.Count;
	public Transform GetChild(int index) => children[index];
	public IEnumerator GetEnumerator() => children.GetEnumerator();
	public void Rotate(Vector3 eulers) => localEulerAngles += eulers;

	public void SetParent(Transform newParent)
	{
		parent?.children.Remove(this);
		(parent = newParent)?.children.Add(this);
	}
}

public struct Vector2 { public float x, y; }

public struct Vector3(float x, float y, float z)
{
	public float x = x, y = y, z = z;
	public static readonly Vector3 zero = default, one = new(1, 1, 1), back = new(0, 0, -1);
	public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public static class Time { public static float deltaTime = 1 / 60f; }
public static class Input { public static bool multiTouchEnabled = true; }
public static class Application { public static int targetFrameRate = -1; }
public static class Screen { public static int width, height; }

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
	public static void LogError(object message) => Log(message);
}

public static class PlayerPrefs
{
	public static string GetString(string key, string defaultValue) => File.Exists("prefs/" + key) ? File.ReadAllText("prefs/" + key) : defaultValue;

	public static void SetString(string key, string value)
	{
		Directory.CreateDirectory("prefs");
		File.WriteAllText("prefs/" + key, value);
	}
}

public class WWWForm
{
	internal Dictionary<string, string> fields = new();
	public void AddField(string fieldName, string value) => fields[fieldName] = value;
}

public class WWW : HttpClient
{
	public string text, error;

	/// <summary>
	/// Posts and waits inside the constructor, unlike Unity's WWW, which loads asynchronously.
	/// </summary>
	public WWW(string url, WWWForm form)
	{
		try { text = PostAsync(url, new FormUrlEncodedContent(form.fields)).Result.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result; }
		catch (Exception e) { error = e.GetBaseException().Message; }
	}
}
