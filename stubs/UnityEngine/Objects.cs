// A stand-in for the Unity engine, not the engine: its objects, components and scripts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) => o != null && !o.destroyed;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awake, started;
	}

	public class MonoBehaviour : Behaviour
	{
		// Calls the method, private ones too, once that much scaled game time has passed; a level load drops it.
		public void Invoke(string methodName, float time) => PlayerLoop.invokes.Add((PlayerLoop.time + time, this, methodName));

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		// Awake runs when a script is added to an active object, else when its object is first activated.
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
				foreach (var b in components.OfType<MonoBehaviour>().Where(b => !b.awake).ToList())
				{
					b.awake = true;
					PlayerLoop.Send(b, "Awake");
				}
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			SetActive(activeSelf);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}
}
