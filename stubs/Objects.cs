// Stand-in for the Unity engine's object model: Object, Component, Behaviour, MonoBehaviour,
// GameObject, Transform, Renderer, Material, Collider and ParticleSystem. Only what the game's
// scripts call; Engine.cs runs them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// As in Unity, a destroyed object compares equal to null.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return ((GameObject)original).Clone(position, rotation);
		}

		/// <summary>
		/// The object goes at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.Destroy((GameObject)obj);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// A copy for Instantiate: the fields copied, the engine's own state fresh.
		/// </summary>
		internal virtual Component CloneTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.name = owner.name;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool engineAwake;
		internal bool engineStarted;

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, null, time);
		}

		public void CancelInvoke()
		{
			Engine.CancelInvoke(this);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Schedule(this, null, routine, 0);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Call(this, methodName));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal override Component CloneTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CloneTo(owner);
			copy.engineAwake = false;
			copy.engineStarted = false;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool prefab;

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			Engine.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active && !destroyed; }
		}

		/// <summary>
		/// Showing an object for the first time wakes its scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			Engine.Wake(this);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			Engine.Wake(this);
			return c;
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(this, methodName);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		/// <summary>
		/// Instantiate: "name(Clone)", the same tag and active state, a copy of each component, and
		/// Awake at once.
		/// </summary>
		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(name + "(Clone)");
			copy.tag = tag;
			copy.active = active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in components)
			{
				copy.components.Add(c.CloneTo(copy));
			}
			Engine.Wake(copy);
			return copy;
		}
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Collider : Component
	{
	}

	public class ParticleSystem : Component
	{
		/// <summary>
		/// How many particles have been emitted.
		/// </summary>
		public int particleCount;

		public void Emit(int count)
		{
			particleCount += count;
		}

		internal override Component CloneTo(GameObject owner)
		{
			ParticleSystem copy = (ParticleSystem)base.CloneTo(owner);
			copy.particleCount = 0;
			return copy;
		}
	}
}
