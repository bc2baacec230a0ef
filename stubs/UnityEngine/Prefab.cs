// Stand-in for a Unity prefab asset: what Resources.Load returns for a path the start registered;
// Instantiate runs its builder, which makes a fresh copy in the scene.
using System;

namespace UnityEngine
{
	public class Prefab : Object
	{
		internal Func<GameObject> create;

		internal Prefab(string path, Func<GameObject> create)
		{
			name = path;
			this.create = create;
		}
	}
}
