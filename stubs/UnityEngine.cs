// Stand-in for the Unity engine's API (UnityEngine), which cannot run here: just the engine work
// that lets the game's scripts run, one frame at a time, with no drawing, sound or physics.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.doomed.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only the name, position and rotation are set; unlike Unity's Instantiate, this
			// copies no components or children of the original.
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			return copy;
		}

		/// <summary>
		/// A component passed here fails the cast, while Unity accepts a component and keeps its
		/// whole object.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj)
		{
			((GameObject)obj).kept = true;
		}
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName)
		{
			// A name that no script defines is skipped silently here, while Unity by default logs
			// an error when a message finds no receiver.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				script.Call(methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Vector3 place;
		Transform up;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion localRotation;

		// Moving a transform moves its children by the same offset.
		public Vector3 position
		{
			get { return place; }
			set
			{
				Vector3 offset = value - place;
				place = value;
				foreach (Transform child in children)
					child.position = child.position + offset;
			}
		}

		public Transform parent
		{
			get { return up; }
			set
			{
				if (up != null)
					up.children.Remove(this);
				up = value;
				if (up != null)
					up.children.Add(this);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Calls one of the script's own methods by name, private ones too.
		internal object Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(this, null);
		}

		public void StartCoroutine(string methodName)
		{
			Engine.Resume(new Coroutine { owner = this, steps = (IEnumerator)Call(methodName) });
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	class Coroutine
	{
		public MonoBehaviour owner;
		public IEnumerator steps;
		public float until;
	}

	public static class Time
	{
		public static int frameCount;

		public static float deltaTime
		{
			// This is fixed, so every frame is 0.02 s; in Unity the frame time varies.
			get { return 0.02f; }
		}

		public static float time
		{
			get { return frameCount * deltaTime; }
		}
	}

	public enum KeyCode { None, Escape }

	// What the host set for the current frame.
	public static class Input
	{
		public static KeyCode key;
		public static bool mouseDown;
		public static Vector3 mousePosition;
		public static GameObject pressed;

		public static bool GetKey(KeyCode code)
		{
			// This is true only in the frame the host set the key, since each frame clears it;
			// Unity's GetKey stays true while the key is held.
			return code != KeyCode.None && code == key;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	// An orthographic camera of size 5 on a 1280x720 screen: 72 pixels make one world unit.
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.Find("Main Camera");
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 at = transform.position;
			return new Ray { origin = new Vector3(at.x + (point.x - 640f) / 72f, at.y + (point.y - 360f) / 72f, at.z) };
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			Engine.level = name;
		}

		public static void OpenURL(string url)
		{
			// This prints the address instead of opening it, as Unity does.
			System.Console.WriteLine("Open " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	// A sound, particles or an animation: no clips, it plays until it is stopped.
	public class Playback : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class AudioSource : Playback
	{
	}

	public class ParticleSystem : Playback
	{
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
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

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####}, {2:0.####})", x, y, z);
		}
	}

	// Holds the Euler angles it was made from.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.####}, {1:0.####}, {2:0.####}, {3:0.####})", r, g, b, a);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		public static float Range(float min, float max)
		{
			// The maximum is never returned here, while Unity's float Range can return it.
			return min + (float)source.NextDouble() * (max - min);
		}
	}

	// The host's part: the levels it can build, and one frame at a time.
	public static class Engine
	{
		public static readonly Dictionary<string, System.Action> levels = new Dictionary<string, System.Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string level;

		static List<MonoBehaviour> Scripts(IEnumerable<GameObject> owners)
		{
			return owners.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		// A new game: every object leaves, kept ones too, and the level is built.
		public static void Start(string name)
		{
			objects.Clear();
			Load(name);
		}

		static void Load(string name)
		{
			Application.loadedLevelName = name;
			int first = objects.Count;
			System.Action build;
			if (levels.TryGetValue(name, out build))
				build();
			else
				Debug.Log("Level " + name + " is not in this code: the level is empty");
			foreach (MonoBehaviour script in Scripts(objects.Skip(first)))
				script.Call("Awake");
		}

		// Runs a coroutine up to its next wait; a finished one leaves the list.
		internal static void Resume(Coroutine routine)
		{
			coroutines.Remove(routine);
			if (!routine.steps.MoveNext())
				return;
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.until = Time.time + (wait == null ? Time.deltaTime : wait.seconds);
			coroutines.Add(routine);
		}

		static bool Kept(GameObject o)
		{
			return o.kept || (o.transform.parent != null && Kept(o.transform.parent.gameObject));
		}

		static void Leave(GameObject o)
		{
			objects.Remove(o);
			for (int i = 0; i < o.transform.childCount; i++)
				Leave(o.transform.GetChild(i).gameObject);
		}

		public static void Frame()
		{
			Time.frameCount++;
			List<MonoBehaviour> scripts = Scripts(objects);
			foreach (MonoBehaviour script in scripts)
				if (script.enabled && !script.started)
				{
					script.started = true;
					script.Call("Start");
				}
			foreach (MonoBehaviour script in scripts)
				if (script.enabled && script.started)
					script.Call("Update");
			foreach (Coroutine routine in coroutines.ToList())
				if (!objects.Contains(routine.owner.gameObject))
					coroutines.Remove(routine);
				else if (Time.time >= routine.until - 0.001f)
					Resume(routine);

			foreach (Object o in doomed)
				if (o is Component)
					((Component)o).gameObject.components.Remove((Component)o);
				else
				{
					((GameObject)o).transform.parent = null;
					Leave((GameObject)o);
				}
			doomed.Clear();
			if (level != null)
			{
				objects.RemoveAll(o => !Kept(o));
				string name = level;
				level = null;
				Load(name);
			}
			Input.key = KeyCode.None;
			Input.mouseDown = false;
			Input.pressed = null;
		}
	}
}
