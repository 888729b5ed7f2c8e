// Not part of Unity: the engine loop that the host drives in Unity's place. It keeps the open
// scene's objects, calls the scripts' Awake, Start and Update by reflection, runs Invoke and
// coroutines on scaled time, destroys objects and changes scenes at the end of a frame, and takes
// the player's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;

		/// <summary>
		/// Where Debug.Log, print and the stand-ins write their lines.
		/// </summary>
		public static TextWriter Out = Console.Out;

		sealed class Task
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public long frame;
			public long order;
		}

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Task> tasks = new List<Task>();
		internal static string pending;
		static bool loading;
		static long frame;
		static long order;

		/// <summary>
		/// The open scene's name.
		/// </summary>
		public static string Scene { get; private set; }

		/// <summary>
		/// The open scene's objects, shown or hidden, in the order they were made.
		/// </summary>
		public static IReadOnlyList<GameObject> Objects
		{
			get { return objects; }
		}

		public static IEnumerable<KeyValuePair<string, object>> Prefs
		{
			get { return PlayerPrefs.values; }
		}

		public static void Register(string scene, Action build)
		{
			builders[scene] = build;
		}

		/// <summary>
		/// A fresh start: no scene, time at 0, no input, no PlayerPrefs, the SDK stand-ins signed out.
		/// </summary>
		public static void Reset()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Clear();
			Scene = null;
			pending = null;
			frame = 0;
			Time.scaled = Time.real = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.down = Input.up = false;
			Input.current = new Touch[0];
			Input.mousePosition = Vector3.zero;
			PlayerPrefs.DeleteAll();
			Advertisements.Advertisement.initialized = false;
			Advertisements.Advertisement.result = Advertisements.ShowResult.Finished;
			Facebook.Unity.FB.Reset();
		}

		/// <summary>
		/// Destroys the open scene's objects, builds the named scene and wakes what it shows.
		/// </summary>
		public static bool Load(string scene)
		{
			if (!builders.TryGetValue(scene, out Action build))
			{
				Out.WriteLine("no scene " + scene);
				return false;
			}
			Clear();
			Scene = scene;
			loading = true;
			try
			{
				build();
			}
			finally
			{
				loading = false;
			}
			Out.WriteLine("load " + scene);
			foreach (GameObject o in objects.ToArray())
			{
				Wake(o);
			}
			return true;
		}

		/// <summary>
		/// An object kept out of the scene until it is instantiated.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			GameObject o = new GameObject(name);
			objects.Remove(o);
			o.prefab = true;
			return o;
		}

		/// <summary>
		/// Runs one frame: Start where due, Update, then the due Invokes and coroutines, then the
		/// destroys and a requested scene change. True when the frame ended in another scene.
		/// </summary>
		public static bool Frame()
		{
			frame++;
			Time.real += FrameTime;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.scaled += Time.deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
			{
				foreach (Component c in o.components)
				{
					if (c is MonoBehaviour b)
					{
						scripts.Add(b);
					}
				}
			}
			foreach (MonoBehaviour b in scripts)
			{
				if (Running(b) && !b.engineStarted)
				{
					b.engineStarted = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in scripts)
			{
				if (Running(b) && b.engineStarted)
				{
					Call(b, "Update");
				}
			}
			if (Time.timeScale > 0)
			{
				RunTasks();
			}
			Input.down = Input.up = false;
			Input.current = new Touch[0];
			foreach (GameObject o in doomed)
			{
				Kill(o);
				objects.Remove(o);
			}
			doomed.Clear();
			if (pending == null)
			{
				return false;
			}
			string next = pending;
			pending = null;
			return Load(next);
		}

		public static void Press(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.down = true;
		}

		public static void Release(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.up = true;
		}

		/// <summary>
		/// One finger on the screen for the next frame; the mouse position follows it.
		/// </summary>
		public static void Finger(TouchPhase phase, float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.current = new Touch[] { new Touch { phase = phase, position = new Vector2(x, y) } };
		}

		/// <summary>
		/// Calls the method on each of the object's scripts that has it, enabled or not, as
		/// SendMessage does. False when none has it.
		/// </summary>
		public static bool Send(GameObject target, string method, params object[] args)
		{
			bool received = false;
			foreach (Component c in target.components.ToArray())
			{
				if (c is MonoBehaviour b && Method(b.GetType(), method, args.Length) != null)
				{
					received = true;
					Call(b, method, args);
				}
			}
			return received;
		}

		internal static void Add(GameObject o)
		{
			objects.Add(o);
		}

		internal static void Destroy(GameObject o)
		{
			if (!doomed.Contains(o))
			{
				doomed.Add(o);
			}
		}

		/// <summary>
		/// Awake, once for each script, when its object is shown outside a scene build.
		/// </summary>
		internal static void Wake(GameObject o)
		{
			if (loading || !o.active || o.prefab || o.destroyed)
			{
				return;
			}
			foreach (Component c in o.components.ToArray())
			{
				if (c is MonoBehaviour b && !b.engineAwake)
				{
					b.engineAwake = true;
					Call(b, "Awake");
				}
			}
		}

		/// <summary>
		/// An Invoke (method) or a coroutine (routine), which runs at once up to its first yield.
		/// </summary>
		internal static void Schedule(MonoBehaviour owner, string method, IEnumerator routine, float delay)
		{
			Task t = new Task { owner = owner, method = method, routine = routine, due = Time.scaled + delay, frame = frame, order = order++ };
			if (routine == null)
			{
				tasks.Add(t);
			}
			else
			{
				Step(t);
			}
		}

		internal static void CancelInvoke(MonoBehaviour owner)
		{
			tasks.RemoveAll(t => ReferenceEquals(t.owner, owner) && t.routine == null);
		}

		/// <summary>
		/// Calls a script's method by name, as Unity does; an exception is printed and the frame
		/// goes on.
		/// </summary>
		internal static object Call(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = Method(b.GetType(), name, args.Length);
			if (m == null)
			{
				return null;
			}
			try
			{
				return m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Report(b, name, e.InnerException);
				return null;
			}
		}

		static void Report(MonoBehaviour b, string where, Exception e)
		{
			Out.WriteLine(e.GetType().Name + " in " + b.GetType().Name + "." + where + ": " + e.Message);
		}

		static MethodInfo Method(Type type, string name, int count)
		{
			if (!methods.TryGetValue((type, name, count), out MethodInfo found))
			{
				for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name == name && m.GetParameters().Length == count)
						{
							found = m;
						}
					}
				}
				methods[(type, name, count)] = found;
			}
			return found;
		}

		static bool Running(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.active && !b.destroyed;
		}

		/// <summary>
		/// The Invokes and coroutines that are due, in the order they fall due; a coroutine stops
		/// while its object is hidden.
		/// </summary>
		static void RunTasks()
		{
			double now = Time.scaled + 1e-6;
			List<Task> due = tasks.FindAll(t => t.due <= now && t.frame < frame);
			due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.order.CompareTo(b.order));
			foreach (Task t in due)
			{
				if (!tasks.Remove(t) || t.owner.destroyed)
				{
					continue;
				}
				if (t.routine == null)
				{
					Call(t.owner, t.method);
				}
				else if (t.owner.gameObject.active)
				{
					Step(t);
				}
			}
		}

		static void Step(Task t)
		{
			try
			{
				if (!t.routine.MoveNext())
				{
					return;
				}
			}
			catch (Exception e)
			{
				Report(t.owner, "coroutine", e);
				return;
			}
			WaitForSeconds wait = t.routine.Current as WaitForSeconds;
			t.due = Time.scaled + (wait == null ? 0 : wait.seconds);
			t.frame = frame;
			t.order = order++;
			tasks.Add(t);
		}

		static void Clear()
		{
			foreach (GameObject o in objects)
			{
				Kill(o);
			}
			objects.Clear();
			doomed.Clear();
			tasks.Clear();
		}

		static void Kill(GameObject o)
		{
			o.destroyed = true;
			foreach (Component c in o.components)
			{
				c.destroyed = true;
			}
		}
	}
}
