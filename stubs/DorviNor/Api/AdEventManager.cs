// Stand-in for the DorviNor ad SDK's native-to-Unity messaging, shared by the event managers: an
// answer goes to the manager component in the scene when it is posted and raises the manager's
// static event on the next frame; with no manager in the scene, the answer is lost.
using System;
using System.Reflection;
using UnityEngine;

namespace DorviNor.Api
{
	public abstract class AdEventManager : MonoBehaviour
	{
		internal static void post(Type managerType, string eventName, string argument = null)
		{
			Component manager = (Component)FindObjectOfType(managerType);
			if (manager == null) return;
			Host.NextFrame(() => raise(manager, managerType, eventName, argument));
		}

		static void raise(Component manager, Type managerType, string eventName, string argument)
		{
			if (!manager) return;
			Debug.Log("[dorvinor] " + eventName + (argument == null ? string.Empty : " " + argument));
			FieldInfo field = managerType.GetField(eventName, BindingFlags.Static | BindingFlags.NonPublic);
			Delegate handlers = (Delegate)field.GetValue(null);
			if (handlers == null) return;
			try
			{
				handlers.DynamicInvoke(argument == null ? new object[0] : new object[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}
	}
}
