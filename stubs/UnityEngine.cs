// Stand-in for the Unity engine (namespace UnityEngine), which is not rebuilt here: only the members the
// scripts of src/ call, written from those callers. Engine.cs beside it runs the scripts' frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<(string method, double due, float rate)> invokes = new List<(string, double, float)>();

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add((methodName, Engine.now + time, repeatRate));
		}

		public void CancelInvoke(string methodName)
		{
			invokes.RemoveAll(i => i.method == methodName);
		}

		// Calls a method by name, public or private, as the engine does with its messages.
		internal void Call(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
		}
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool active { get => activeSelf; set => SetActive(value); }
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			// Only the flag changes here. Unity also runs OnEnable or OnDisable on the object's
			// behaviours.
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// This stub calls nothing on the new component, whereas Unity calls Awake of a new
			// behaviour on an active object straight away.
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public void SendMessage(string methodName, object value)
		{
			// A message that no behaviour has is ignored here, whereas Unity by default logs an
			// error for it.
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Call(methodName, value);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
		public Transform parent;

		public void LookAt(Transform target)
		{
			forward = (target.position - position).normalized;
		}

		// Moves along the object's own axes: x to its right, y up, z forward.
		public void Translate(Vector3 translation)
		{
			Vector3 right = Vector3.Cross(new Vector3(0, 1, 0), forward).normalized;
			Vector3 up = Vector3.Cross(forward, right);
			position = position + right * translation.x + up * translation.y + forward * translation.z;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		/// <summary>
		/// A zero vector gives NaN parts in this stub, where Unity returns the zero vector.
		/// </summary>
		public Vector3 normalized => this * (1 / magnitude);
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		public override string ToString() => $"({x:0.##}, {y:0.##}, {width:0.##}, {height:0.##})";
	}

	public struct Color
	{
		public static Color clear => new Color();
	}

	public class Texture : Object
	{
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;

		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public enum TouchPhase { Began, Stationary }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host sets a frame's touches, left click and mouse position.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static bool mouseDown;
		public static Vector3 mousePosition;

		public static int touchCount => touches.Length;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
	}

	public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string loadedLevelName = "";
		// The level asked for this frame; the host builds it when the frame ends.
		public static string levelToBuild;

		public static void LoadLevel(string name)
		{
			levelToBuild = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL: " + url);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static void SetString(string key, string value) => values[key] = value;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string text ? text : "";
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
	}

	public static class Resources
	{
		// A Texture named after a file of that name in a Resources folder of the build output.
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			bool found = Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0;
			return found ? new Texture { name = path } : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("log: " + message);
		}
	}

	public static class GUI
	{
		public static Color backgroundColor;

		// GUI rects are measured from the top-left, screen points from the bottom-left.
		public static bool Button(Rect position, Texture image)
		{
			// This stub draws nothing and ignores image. It is true on the frame the left button
			// goes down inside the rect, whereas Unity's GUI.Button draws the button and reports
			// the click when the button is released.
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
