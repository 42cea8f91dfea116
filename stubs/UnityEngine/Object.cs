// Stand-in for the Unity engine: objects, components and the scene they live in (Host.Scene).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool dead;

		// A clone of the GameObject and its components, their public fields copied
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject is accepted here, and this cast throws InvalidCastException for
			// anything else. Unity also accepts a Component, clones its object and returns the
			// copy's component.
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			foreach (Component c in source.components)
			{
				Component copy = c is Transform ? clone.transform : (Component)Activator.CreateInstance(c.GetType(), true);
				// Copies public instance fields only, sharing any references with the original,
				// and clones no child objects. Unity also copies private serialized fields and
				// remaps references that point into the cloned object.
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					f.SetValue(copy, f.GetValue(c));
				if (copy != clone.transform)
					clone.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj, float t = 0.0f)
		{
			Host.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static void DestroyImmediate(Object obj)
		{
			Host.Remove(obj);
		}

		// Levels are only recorded, never unloaded: nothing to keep
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Resume(new Host.Routine { owner = this, steps = routine });
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = Add(new Transform());
			Host.Scene.Add(this);
		}

		public Transform transform { get; private set; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			return Add(new T());
		}

		internal T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		// Itself, then its children
		public T GetComponentInChildren<T>() where T : Component
		{
			T found = GetComponent<T>();
			foreach (GameObject child in Host.Scene)
			{
				if (found == null && child.transform.parent == transform)
					found = child.GetComponentInChildren<T>();
			}
			return found;
		}

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Send(methodName) && options == SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Send(string methodName, object arg = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= Host.Call(c, methodName, arg);
			return received;
		}

		public static GameObject Find(string name)
		{
			return Host.Scene.Find(g => g.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Host.Scene.Find(g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.Scene.FindAll(g => g.tag == tag).ToArray();
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1.0f, 1.0f, 1.0f);
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 position
		{
			// Adds the parent's position only: unlike Unity, the parent's rotation and scale do
			// not affect the world position.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self)
		{
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			rotation = relativeTo == Space.Self ? Quaternion.Multiply(rotation, turn) : Quaternion.Multiply(turn, rotation);
		}

		public void Translate(float x, float y, float z)
		{
			position += rotation.Apply(new Vector3(x, y, z));
		}
	}
}
