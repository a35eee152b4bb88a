// Stand-in for the Unity engine: the members that the scripts and the host call, without rendering or physics.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public override string ToString() { return $"({x}, {y}, {z})"; }
	}

	public class Transform
	{
		/// <summary>
		/// Setting parent here keeps the local offset, so the world position jumps; Unity keeps the
		/// world position.
		/// </summary>
		public Transform parent;
		Vector3 local;

		public Vector3 position
		{
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Collider : Component { }

	public class Collision { public GameObject gameObject; }

	public class MonoBehaviour : Component
	{
		internal static List<IEnumerator> routines = new();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add(routine);
		}
	}

	public class WaitForSeconds
	{
		internal float until;

		public WaitForSeconds(float seconds) { until = Time.time + seconds; }
	}

	public class GameObject
	{
		public static List<GameObject> all = new();
		public List<Component> components = new();
		public Transform transform = new();
		public string name, tag;
		public bool activeSelf = true;
		internal bool started;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}

		/// <summary>
		/// Any unmatched tag gives null in this stub; Unity throws for a tag not defined in its tag
		/// manager.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return all.Find(o => o.activeSelf && o.tag == tag); }

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, params object[] args)
		{
			// Components without the method are skipped silently; Unity logs an error when nothing
			// receives the message.
			foreach (var c in components)
				c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, args);
		}
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime, time;

		public static void Step(float seconds)
		{
			deltaTime = seconds * timeScale;
			time += deltaTime;
			foreach (var o in GameObject.all.ToArray())
				if (o.activeSelf)
				{
					if (!o.started)
						o.SendMessage("Start");
					o.started = true;
					o.SendMessage("Update");
				}
			foreach (var routine in MonoBehaviour.routines.ToArray())
				if ((!(routine.Current is WaitForSeconds wait) || wait.until <= time) && !routine.MoveNext())
					MonoBehaviour.routines.Remove(routine);
			Input.key = KeyCode.None;
		}
	}

	public static class Input
	{
		public static KeyCode key;

		public static bool GetKeyDown(KeyCode code) { return code == key; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new();

		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }

		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Application
	{
		static List<string> levels = new();
		public static int loadedLevel;
		public static bool isLoadingLevel;

		public static string loadedLevelName => levels[loadedLevel];

		/// <summary>
		/// The scene clears at once here; Unity switches levels only at the end of the current
		/// frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			if (!levels.Contains(name))
				levels.Add(name);
			LoadLevel(levels.IndexOf(name));
		}

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			isLoadingLevel = true;
			GameObject.all.Clear();
			MonoBehaviour.routines.Clear();
		}
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen { public static int sleepTimeout; }
}
