// Stand-in for the Unity engine's Behaviour: a component that can be switched on and off; a
// script that is switched gets OnEnable or OnDisable.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				MonoBehaviour script = this as MonoBehaviour;
				if (script != null && script.awoken && gameObject.activeInHierarchy) Host.send(script, value ? "OnEnable" : "OnDisable");
			}
		}
	}
}
