/*
 * Turns text commands into engine calls: the constructor resets Engine and registers the five
 * scene builders, and Run hands each line's words to Do. Do performs the command, printing a line
 * through Say when a name, method or collider is missing, and returns whether a frame should
 * follow. Input commands run their own frames first, so the frame Run adds ends the gesture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Plays the engine's part for the game's scripts: builds each scene in code and turns each
/// command into the player's input, then runs one frame. A frame that ends in another scene is
/// followed by one frame of the new scene.
/// </summary>
public sealed class Host
{
	public Host()
	{
		// Reset goes first, so each Host starts with no scene, zero time and empty PlayerPrefs
		// before any builder is registered.
		Engine.Reset();
		FB.AppId = "local-test-app";
		Engine.Register("MainMenu", MainMenu.Build);
		Engine.Register("LoadingScene", Match.Build);
		Engine.Register("ResultScene", Results.Build);
		Engine.Register("Tutorial", Extras.Tutorial);
		Engine.Register("Extras", Extras.Build);
	}

	public void Start()
	{
		Engine.Load("MainMenu");
	}

	/// <summary>
	/// Runs one command; a mistyped one, or one that names no object, gets one line and no frame.
	/// </summary>
	public void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
		{
			return;
		}
		bool done;
		try
		{
			done = Do(w);
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Say("bad command: " + line);
			done = false;
		}
		// Load only runs Awake, so this second frame gives the new scene its Start calls and first
		// Update.
		if (done && Engine.Frame())
		{
			Engine.Frame();
		}
	}

	bool Do(string[] w)
	{
		GameObject o;
		switch (w[0])
		{
			case "load":
				return Engine.Load(w[1]);
			case "click":
				// The last word is the method and the words before it the object: "click a b M"
				// sends M to the object named "a b".
				o = Named(w, 1, w.Length - 1);
				if (o != null && !Engine.Send(o, w[w.Length - 1]))
				{
					Say(o.name + " has no " + w[w.Length - 1]);
					return false;
				}
				return o != null;
			case "activate":
				o = Named(w, 1, w.Length);
				o?.SetActive(true);
				return o != null;
			case "tap":
				// Frame clears the press flag, so press and release land in separate frames; the
				// release is read in the frame Run adds.
				Engine.Press(Num(w[1]), Num(w[2]));
				Engine.Frame();
				Engine.Release(Num(w[1]), Num(w[2]));
				return true;
			case "swipe":
				Engine.Press(Num(w[1]), Num(w[2]));
				Engine.Frame();
				Engine.Release(Num(w[3]), Num(w[4]));
				return true;
			case "touch":
				// For "touch x1 y1 x2 y2 0.5", 0.5 s is 15 frames: one Began frame, 14 Stationary
				// frames, then Ended in Run's frame. The finger is set again each frame because
				// Frame clears it.
				Engine.Finger(TouchPhase.Began, Num(w[1]), Num(w[2]));
				Engine.Frame();
				for (int i = 1; i < Frames(w[5]); i++)
				{
					Engine.Finger(TouchPhase.Stationary, Num(w[1]), Num(w[2]));
					Engine.Frame();
				}
				Engine.Finger(TouchPhase.Ended, Num(w[3]), Num(w[4]));
				return true;
			case "trigger":
				// The last word alone names the other object, which must have a Collider; when the
				// receiver is missing it is not looked up, so only one line is printed.
				o = Named(w, 1, w.Length - 1);
				GameObject other = o == null ? null : Named(w, w.Length - 1, w.Length);
				Collider col = other == null ? null : other.GetComponent<Collider>();
				if (col == null)
				{
					if (other != null)
					{
						Say(other.name + " has no collider");
					}
					return false;
				}
				Engine.Send(o, "OnTriggerEnter", col);
				Engine.Send(o, "OnTriggerStay", col);
				return true;
			case "wait":
				// Run adds the last frame, so "wait 1" runs 30 frames and "wait 0" still runs one.
				for (int i = 1; i < Frames(w[1]); i++)
				{
					Engine.Frame();
				}
				return true;
			case "set":
				if (w[2].Contains('.'))
				{
					PlayerPrefs.SetFloat(w[1], Num(w[2]));
				}
				else
				{
					PlayerPrefs.SetInt(w[1], int.Parse(w[2], CultureInfo.InvariantCulture));
				}
				return true;
			case "prefs":
				foreach (var pref in Engine.Prefs)
				{
					Say(pref.Key + " " + (pref.Value is float f ? f.ToString(f % 1 == 0 ? "0.0" : "R") : pref.Value));
				}
				return true;
			case "look":
				string text = string.Join(" ", w.Skip(1));
				GameObject[] shown = Engine.Objects.Where(g => g.activeSelf && g.name.Contains(text)).ToArray();
				foreach (GameObject g in shown)
				{
					Say(Describe(g));
				}
				if (shown.Length == 0)
				{
					Say("nothing shown holds " + text);
				}
				return true;
			default:
				Say("unknown command: " + w[0]);
				return false;
		}
	}

	/// <summary>
	/// The object named by the words from..to, shown ones first.
	/// </summary>
	static GameObject Named(string[] w, int from, int to)
	{
		string name = string.Join(" ", w.Skip(from).Take(to - from));
		// OrderBy puts false before true, so shown objects come first; the sort is stable, so
		// among equals the first made wins.
		GameObject o = Engine.Objects.Where(g => g.name == name).OrderBy(g => !g.activeSelf).FirstOrDefault();
		if (o == null)
		{
			Say("no object " + name);
		}
		return o;
	}

	/// <summary>
	/// One line for an object: its x and y rotation, then what its parts show.
	/// </summary>
	static string Describe(GameObject o)
	{
		Quaternion q = o.transform.rotation;
		// Reads only q.y and q.w, so it gives the angle of a turn about the y axis: Euler(0, 120,
		// 0) has atan2 of π/3, times 360/π gives 120.
		double yaw = (Math.Atan2(q.y, q.w) * 360 / Math.PI + 360) % 360;
		StringBuilder s = new StringBuilder(o.name + ": x " + N(o.transform.position.x) + ", rot " + N((float)yaw));
		foreach (Component c in o.GetComponents<Component>())
		{
			switch (c)
			{
				case UILabel label:
					s.Append(", label \"" + label.text + "\"");
					break;
				case UISprite sprite:
					s.Append(", fill " + N(sprite.fillAmount) + " alpha " + N(sprite.color.a));
					break;
				case Animator animator:
					s.Append(", animator " + animator.stateName);
					break;
				case ParticleSystem particles:
					s.Append(", particles " + particles.particleCount);
					break;
				case Renderer renderer:
					s.Append(", material " + (renderer.material == null ? "none" : renderer.material.name));
					break;
			}
			if (c is Behaviour b && !b.enabled)
			{
				s.Append(" (" + c.GetType().Name + " disabled)");
			}
		}
		return s.ToString();
	}

	static string N(float f)
	{
		return f.ToString("0.###", CultureInfo.InvariantCulture);
	}

	static float Num(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static int Frames(string seconds)
	{
		return (int)Math.Round(Num(seconds) / Engine.FrameTime);
	}

	static void Say(string line)
	{
		Engine.Out.WriteLine(line);
	}
}
