// Stand-in for the Unity engine: what src/ calls, and the engine's part: the levels and a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static implicit operator bool (Object o) { return o != null; }

		public static GameObject Instantiate (GameObject original)
		{
			GameObject copy = new GameObject(original.name);
			copy.SetActive(original.activeSelf);
			foreach (Component c in original.components)
			{
				// References between components stay pointing at the original object's components,
				// unlike Unity, which remaps them to the copy.
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string name;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject (string name) { this.name = name; Engine.objects.Add(this); }
		public bool activeSelf { get { return active; } }
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public void SendMessage (string methodName)
		{
			// A method that no component has is skipped silently, unlike Unity's default, which
			// logs an error.
			foreach (Component c in components) Engine.Call(c, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine (string methodName)
		{
			// The coroutine runs nothing until the next frame's coroutine pass, and each yield
			// lasts one frame whatever it yields, unlike Unity, which runs it at once up to its
			// first yield and honours waits.
			Engine.coroutines.Add((IEnumerator)Engine.Call(this, methodName));
		}
	}

	public class Transform : Component { public Vector3 position; }

	public class Camera : Component
	{
		public static Camera main;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize;
		// One world unit is one pixel.
		public Vector3 WorldToScreenPoint (Vector3 position) { return position; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public static bool operator == (Rect a, Rect b) { return a.Equals(b); }
		public static bool operator != (Rect a, Rect b) { return !(a == b); }
	}

	public static class Screen { public static int width = 800, height = 600; }
	public static class Time { public static float timeScale = 1; }

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		internal static KeyCode down;
		public static bool GetKeyDown (KeyCode key) { return key == down; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// These values are kept only in memory, unlike Unity, which saves them across runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt (string key) { int value; ints.TryGetValue(key, out value); return value; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Application
	{
		public static void LoadLevel (string name) { Engine.pending = name; }
		public static void Quit () { Engine.quit = true; }
	}

	public class RequireComponent : Attribute { public RequireComponent (Type type) {} }
	public class ExecuteInEditMode : Attribute {}
	public class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) {} }

	public static class Engine
	{
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<IEnumerator> coroutines = new List<IEnumerator>();
		internal static string pending;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		// Starts afresh: the level loads on the first frame.
		public static void Open (string level) { quit = false; Time.timeScale = 1; pending = level; }

		public static void Frame (KeyCode down)
		{
			if (pending != null)
			{
				objects.Clear();
				coroutines.Clear();
				started.Clear();
				string level = pending;
				pending = null;
				levels[level]();
			}
			Input.down = down;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				if (o.activeSelf)
					foreach (Component c in o.components)
						if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
			foreach (MonoBehaviour b in behaviours)
				if (started.Add(b)) Call(b, "Start");
			foreach (MonoBehaviour b in behaviours) Call(b, "Update");
			foreach (IEnumerator c in coroutines.ToArray())
				if (!c.MoveNext()) coroutines.Remove(c);
			foreach (MonoBehaviour b in behaviours) Call(b, "LateUpdate");
		}

		internal static object Call (object target, string method)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke(target, null);
		}
	}
}
