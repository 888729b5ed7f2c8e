using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What the scene builders share. An object that holds a game script is named after the script;
/// any other after the field that holds it, with its index in an array, and one that belongs to
/// one of several carries that one's name, a space, then its own.
/// </summary>
static class Build
{
	/// <summary>
	/// The fighters' levels: level_num1 (steve), level_num2 (nancy), level_num3 (mike).
	/// </summary>
	public static readonly int[] Levels1 = { 0, 1, 4, 7, 10, 13, 16, 19, 22, 25, 28 };
	public static readonly int[] Levels2 = { 2, 5, 8, 11, 14, 17, 20, 23, 26, 29 };
	public static readonly int[] Levels3 = { 3, 6, 9, 12, 15, 18, 21, 24, 27 };

	public static GameObject Obj(string name, bool shown = true, float x = 0)
	{
		GameObject o = new GameObject(name);
		o.SetActive(shown);
		o.transform.position = new Vector3(x, 0, 0);
		return o;
	}

	public static GameObject[] Objs(string name, int count, bool shown = true)
	{
		return Enumerable.Range(0, count).Select(i => Obj(name + i, shown)).ToArray();
	}

	public static T Add<T>(string name, bool shown = true) where T : Component, new()
	{
		return Obj(name, shown).AddComponent<T>();
	}

	public static GameObject[] Prefabs(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => Engine.Prefab(name + i)).ToArray();
	}

	public static Material[] Materials(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => new Material { name = name + i }).ToArray();
	}

	public static Animator Animate(GameObject o, RuntimeAnimatorController controller)
	{
		Animator a = o.AddComponent<Animator>();
		a.runtimeAnimatorController = controller;
		return a;
	}

	/// <summary>
	/// A controller whose bools lead to states of the given names ("bool" or "bool:State"), the
	/// first of them with the tag.
	/// </summary>
	public static RuntimeAnimatorController Controller(string defaultState, string tag, int tagged, params string[] bools)
	{
		RuntimeAnimatorController c = new RuntimeAnimatorController { defaultState = defaultState };
		for (int i = 0; i < bools.Length; i++)
		{
			string[] pair = bools[i].Split(':');
			string state = pair[pair.Length - 1];
			c.bools[pair[0]] = state;
			if (i < tagged)
			{
				c.tags[state] = tag;
			}
		}
		return c;
	}

	/// <summary>
	/// Fills each named GameObject[] field of the script with count new objects, "owner field0"
	/// and on.
	/// </summary>
	public static void Arrays(object script, string owner, int count, params string[] fields)
	{
		foreach (string field in fields)
		{
			script.GetType().GetField(field).SetValue(script, Objs(owner + field, count));
		}
	}

	/// <summary>
	/// Fills each GameObject, UILabel, UISprite and ParticleSystem field of the script that is still empty with a
	/// new shown object named after the field (after "owner" where one is given).
	/// </summary>
	public static void Parts(object script, string owner = "")
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null)
			{
				continue;
			}
			if (f.FieldType == typeof(GameObject))
			{
				f.SetValue(script, Obj(owner + f.Name));
			}
			else if (f.FieldType == typeof(UILabel))
			{
				f.SetValue(script, Add<UILabel>(owner + f.Name));
			}
			else if (f.FieldType == typeof(UISprite))
			{
				f.SetValue(script, Add<UISprite>(owner + f.Name));
			}
			else if (f.FieldType == typeof(ParticleSystem))
			{
				f.SetValue(script, Add<ParticleSystem>(owner + f.Name));
			}
		}
	}
}
