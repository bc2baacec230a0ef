// Stand-in for the Unity engine's ParticleSystem: a burst with a start colour; the renderer that
// would draw it is not there, so playing and stopping draw nothing.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		Color startColor = Color.white;

		public MainModule main { get { return new MainModule(this); } }

		public void Play()
		{
		}

		public void Stop()
		{
		}

		public struct MainModule
		{
			ParticleSystem system;

			internal MainModule(ParticleSystem system)
			{
				this.system = system;
			}

			public MinMaxGradient startColor
			{
				get { return new MinMaxGradient(system.startColor); }
				set { system.startColor = value.color; }
			}
		}

		public struct MinMaxGradient
		{
			public Color color;

			public MinMaxGradient(Color color)
			{
				this.color = color;
			}
		}
	}
}
