// Stand-in for Unity's animation, particle and audio players (Animation, AnimationClip,
// AnimationState, ParticleSystem, AudioSource, AudioClip): they keep the playing time; the audio
// source prints what it plays. Nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public float time;
		public float length;
	}

	/// <summary>Plays its clips by name; each copy of it keeps its own playing state.</summary>
	public class Animation : Component
	{
		public AnimationClip[] clips = new AnimationClip[0];

		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
				{
					states[name] = new AnimationState { length = System.Array.Find(clips, clip => clip.name == name).length };
				}
				return states[name];
			}
		}
	}

	public class ParticleSystem : Component
	{
		public float time;

		/// <summary>Runs the particles to t seconds; restart starts them from nothing first.</summary>
		public void Simulate(float t, bool withChildren, bool restart)
		{
			time = restart ? t : time + t;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			System.Console.WriteLine("[audio] " + clip.name + " volume " + volumeScale);
		}
	}
}
