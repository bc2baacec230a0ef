// Stand-in for the Unity engine's ParticleSystem: a burst with a start colour, played or stopped.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		Color startColor = Color.white;

		public bool isPlaying { get; private set; }

		public MainModule main { get { return new MainModule(this); } }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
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
