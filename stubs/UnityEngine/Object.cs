// Stand-in for the Unity engine (UnityEngine.Object): a named engine object with Unity's null test
// (a destroyed object equals null), Instantiate of the prefabs the start registered, Destroy and
// the scene searches, which see active objects only.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null) && !exists.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a;
			bool bNull = !b;
			if (aNull || bNull) return aNull == bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		public static Object Instantiate(Object original)
		{
			Prefab prefab = original as Prefab;
			// Unity clones any object, scene objects included; this stub copies registered prefabs
			// only and throws for anything else.
			if (prefab == null) throw new ArgumentException("The Object you want to instantiate is null or not a prefab.");
			GameObject copy = null;
			Host.build(() => copy = prefab.create());
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj) Host.destroyLater(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj) Host.destroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// Given a child, this stub marks its root, while Unity warns that only root objects
			// can be kept.
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go == null) return;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			go.persistent = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Host.objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectOfType(typeof(T)) as T;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Host.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components) if (c is T) found.Add((T)(object)c);
			}
			return found.ToArray();
		}
	}
}
