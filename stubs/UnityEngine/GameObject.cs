// Stand-in for the Unity engine's GameObject: a named object in the scene list with its active
// flag, its components and its Transform. Components added to an active object wake at once
// (Awake, then OnEnable); while a scene or prefab is being built they wake when it is done.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool persistent;
		bool active = true;

		public Transform transform { get; private set; }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)attach(Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform());
			Host.objects.Add(this);
			foreach (Type type in components)
			{
				if (!typeof(Transform).IsAssignableFrom(type)) AddComponent(type);
			}
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			List<GameObject> changed = subtree(true);
			active = value;
			if (value) changed = subtree(true);
			foreach (GameObject go in changed) Host.activationChanged(go);
		}

		internal List<GameObject> subtree(bool activeOnly)
		{
			List<GameObject> list = new List<GameObject>();
			if (activeOnly && !activeInHierarchy) return list;
			list.Add(this);
			foreach (Transform child in transform.children) list.AddRange(child.gameObject.subtree(activeOnly));
			return list;
		}

		Component attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component AddComponent(Type type)
		{
			Component component = attach((Component)Activator.CreateInstance(type));
			Host.added(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T) found.Add((T)(object)c);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>(GetComponents<T>());
			foreach (Transform child in transform.children)
			{
				if (child.gameObject.activeSelf) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public void SendMessage(string methodName)
		{
			if (!Host.sendMessage(this, methodName)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Finds an active object by name, or by a path such as "home/canvas_home/tap".
		/// </summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split(new[] { '/' }, 2, StringSplitOptions.RemoveEmptyEntries);
			foreach (GameObject go in Host.objects)
			{
				if (go.name != parts[0] || !go.activeInHierarchy) continue;
				if (parts.Length == 1) return go;
				Transform found = go.transform.Find(parts[1]);
				if (found != null && found.gameObject.activeInHierarchy) return found.gameObject;
			}
			return null;
		}
	}
}
