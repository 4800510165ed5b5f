// Stand-in for the engine components the scripts use: Renderer, ParticleSystem, AudioSource, BoxCollider.
// Nothing is drawn or heard; what a person would notice is printed.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
			Engine.Print("particles " + name);
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Print("sound " + name);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class BoxCollider : Component
	{
	}
}
