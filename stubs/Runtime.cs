// Stand-in for the Unity engine's runtime services: Time, Input, Touch, Screen, PlayerPrefs (in
// memory), Debug, Application, WaitForSeconds and WWW. Engine.cs sets what the host feeds in.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double scaled;
		internal static double real;
		static float scale = 1;

		/// <summary>
		/// The scaled length of the current frame; 0 while timeScale is 0.
		/// </summary>
		public static float deltaTime { get; internal set; }

		public static float time
		{
			get { return (float)scaled; }
		}

		public static float realtimeSinceStartup
		{
			get { return (float)real; }
		}

		public static float timeScale
		{
			get { return scale; }
			set { scale = value; }
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static bool down;
		internal static bool up;
		internal static Touch[] current = new Touch[0];

		public static Vector3 mousePosition { get; internal set; }

		public static Touch[] touches
		{
			get { return current; }
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && up;
		}

		public static Touch GetTouch(int index)
		{
			return current[index];
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}

	/// <summary>
	/// Ints and floats by key, kept in memory; a key that is unset, or holds the other kind, reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(System.StringComparer.Ordinal);

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object v) && v is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object v) && v is float f ? f : 0;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Out.WriteLine(message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// The scene changes at the end of the current frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("open URL " + url);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Fetches nothing: a routine that waits on it goes on the next frame.
	/// </summary>
	public sealed class WWW
	{
		public readonly string url;

		public WWW(string url)
		{
			this.url = url;
		}
	}
}
