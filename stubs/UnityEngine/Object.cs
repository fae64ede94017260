// Stand-in for the Unity engine, not the engine: objects, components and behaviours, with only the
// members the game's scripts call. Host.cs runs them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>A live clone of a GameObject, each component copied, placed at position.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				Component copy = (Component)component.MemberwiseClone();
				foreach (var field in copy.GetType().GetFields())
				{
					if (field.GetValue(copy) is Array array) { field.SetValue(copy, array.Clone()); }
				}
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls methodName, private or not, once that much frame time has passed.</summary>
		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new Host.PendingInvoke { target = this, method = methodName, timeLeft = time });
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform = new Transform();

		/// <summary>A new object, live in the scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			Host.live.Add(this);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T found) { return found; }
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>The live object of that name, or null.</summary>
		public static GameObject Find(string name)
		{
			return Host.live.Find(go => go.name == name);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
	}
}
