// Stand-in for the Unity engine's Component: a part of a GameObject, named as its object.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }

		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
	}
}
