// Stand-in for Unity's Animator and AnimatorStateInfo. No clips play: the host gives each Animator a
// small controller (the state that each bool parameter leads to, each state's tag, a default
// state), and the current state follows SetBool and Play.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class RuntimeAnimatorController
	{
		public string defaultState = "";
		/// <summary>
		/// Bool parameter to the state that it leads to.
		/// </summary>
		public readonly Dictionary<string, string> bools = new Dictionary<string, string>();
		/// <summary>
		/// State to its tag.
		/// </summary>
		public readonly Dictionary<string, string> tags = new Dictionary<string, string>();
	}

	public struct AnimatorStateInfo
	{
		readonly string name;
		readonly string tag;

		internal AnimatorStateInfo(string name, string tag)
		{
			this.name = name;
			this.tag = tag;
		}

		public bool IsName(string name)
		{
			return this.name == name;
		}

		public bool IsTag(string tag)
		{
			return this.tag == tag;
		}
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		string state;
		List<string> on = new List<string>();

		/// <summary>
		/// The current state's name (for the host).
		/// </summary>
		public string stateName
		{
			get { return state ?? (runtimeAnimatorController == null ? "" : runtimeAnimatorController.defaultState); }
		}

		/// <summary>
		/// A bool set true makes its state current; set false, the state falls back to that of the
		/// bool most recently set true that is still true, else to the default.
		/// </summary>
		public void SetBool(string name, bool value)
		{
			on.Remove(name);
			if (value)
			{
				on.Add(name);
				if (StateOf(name) != null)
				{
					state = StateOf(name);
				}
				return;
			}
			state = null;
			for (int i = on.Count - 1; i >= 0 && state == null; i--)
			{
				state = StateOf(on[i]);
			}
		}

		public void Play(string stateName)
		{
			state = stateName;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			string tag = null;
			if (runtimeAnimatorController != null)
			{
				runtimeAnimatorController.tags.TryGetValue(stateName, out tag);
			}
			return new AnimatorStateInfo(stateName, tag);
		}

		string StateOf(string parameter)
		{
			string found = null;
			if (runtimeAnimatorController != null)
			{
				runtimeAnimatorController.bools.TryGetValue(parameter, out found);
			}
			return found;
		}

		internal override Component CloneTo(GameObject owner)
		{
			Animator copy = (Animator)base.CloneTo(owner);
			copy.state = null;
			copy.on = new List<string>();
			return copy;
		}
	}
}
