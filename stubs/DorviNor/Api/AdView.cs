// Stand-in for the DorviNor ad SDK's native ad view, shared by its four kinds: each answer of the
// native side reaches the game on the next frame through the kind's event manager.
using System;
using DorviNor.Api.AdSettings;
using UnityEngine;

namespace DorviNor.Api
{
	public abstract class AdView
	{
		readonly Type managerType;
		readonly string unit;
		protected bool loaded;

		internal AdView(Type managerType, string unit)
		{
			this.managerType = managerType;
			this.unit = unit;
		}

		/// <summary>Loads without the SDK initialised or without network fail; otherwise the ad is loaded.</summary>
		public void LoadAd(XmAdSettings adSettings)
		{
			if (!BravoTix.initialised)
			{
				answer("FailedToLoad", "sdk not initialised");
				return;
			}
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				answer("FailedToLoad", "no network");
				return;
			}
			loaded = true;
			answer("Loaded");
		}

		public void Destroy()
		{
			loaded = false;
			Debug.Log("[dorvinor] " + unit + " destroyed");
		}

		/// <summary>A loaded ad plays through, sending these answers in order, and is then used up.</summary>
		protected void playThrough(params string[] answers)
		{
			loaded = false;
			foreach (string name in answers) answer(name);
		}

		protected void answer(string name, string argument = null)
		{
			AdEventManager.post(managerType, "On" + unit + name, argument);
		}
	}
}
