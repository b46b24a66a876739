// Stand-in for the Unity engine (namespace UnityEngine), which can't run here. It holds only the
// members that the game's scripts, the other stand-ins and the game's new classes call, written
// from those calls, plus Engine: this stand-in's own frame loop, scene loader and pointer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			if (obj != null)
				obj.OnDestroy();
		}

		internal virtual void OnDestroy()
		{
			destroyed = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.scene.SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(o => o.name == name);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(need.type.IsInstanceOfType))
					AddComponent(need.type);
			Component added = (Component)Activator.CreateInstance(type);
			added.gameObject = this;
			components.Add(added);
			return added;
		}

		/// <summary>Calls the method, of any access, on each behaviour of this object that has one.</summary>
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
				behaviour.Call(methodName);
		}

		internal override void OnDestroy()
		{
			base.OnDestroy();
			Engine.scene.Remove(this);
			foreach (Component part in components)
				part.destroyed = true;
			foreach (GameObject child in Engine.scene.Where(o => o.transform.parent == transform).ToArray())
				Destroy(child);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal override void OnDestroy()
		{
			base.OnDestroy();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Call(string method)
		{
			for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (found != null)
				{
					found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion localRotation { get; set; }

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		/// <summary>World position: the parent's position plus localPosition.</summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public void Rotate(Vector3 eulerAngles)
		{
			localEulerAngles = localEulerAngles + eulerAngles;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
		}
	}

	/// <summary>A plain holder of euler angles.</summary>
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
	}

	/// <summary>The game is 2D, so Contains looks at x and y only.</summary>
	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public bool Contains(Vector3 point)
		{
			return Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2;
		}
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random();

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max)
		{
			return numbers.Next(min, max);
		}

		/// <summary>The maximum is included.</summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * numbers.Next(1000001) / 1000000f;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; } = 0.02f;
		public static float time { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the next frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	/// <summary>The stand-in's screen is in world units, so a screen point is the world point.</summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	/// <summary>
	/// The stand-in's own engine loop, outside Unity's API: it loads scenes through Loader, steps
	/// frames and feeds the pointer to the object under it.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static string pending;
		static GameObject pressed;

		/// <summary>Builds the named scene and returns its build index.</summary>
		public static Func<string, int> Loader;

		public static IEnumerable<GameObject> Objects { get { return scene.ToArray(); } }

		public static void Load(string name)
		{
			foreach (GameObject old in scene.ToArray())
				Object.Destroy(old);
			pressed = null;
			Application.loadedLevel = Loader(name);
		}

		/// <summary>Start once on each behaviour not yet started, then Update on each enabled one.</summary>
		public static void Frame()
		{
			StartNew();
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.enabled && !behaviour.destroyed)
					behaviour.Call("Update");
			Time.time += Time.deltaTime;
			if (pending != null)
			{
				string next = pending;
				pending = null;
				Load(next);
			}
		}

		static void StartNew()
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				if (!behaviour.started && !behaviour.destroyed)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
		}

		static MonoBehaviour[] Behaviours()
		{
			return Object.FindObjectsOfType<MonoBehaviour>();
		}

		public static void Run(float seconds)
		{
			for (int frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0; frames--)
				Frame();
		}

		/// <summary>
		/// Presses the object whose BoxCollider holds the point: the nearest the camera (lowest z),
		/// on a tie the one whose centre is closest.
		/// </summary>
		public static void Press(Vector3 point)
		{
			// As in Unity, Start runs before the first pointer event.
			StartNew();
			Input.mousePosition = point;
			pressed = scene.Where(o => o.GetComponent<BoxCollider>()?.bounds.Contains(point) == true)
				.OrderBy(o => o.transform.position.z)
				.ThenBy(o => Vector3.Distance((Vector2)o.transform.position, (Vector2)point))
				.FirstOrDefault();
			if (pressed != null)
				pressed.SendMessage("OnMouseDown");
		}

		public static void Drag(Vector3 point)
		{
			Input.mousePosition = point;
			if (pressed != null)
				pressed.SendMessage("OnMouseDrag");
		}

		public static void Release()
		{
			if (pressed != null)
				pressed.SendMessage("OnMouseUp");
			pressed = null;
		}
	}
}
