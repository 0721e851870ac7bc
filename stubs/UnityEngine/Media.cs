// A plain stand-in for the Unity engine, which can't run here: animation states, Animator values,
// sound clips and text keep what they were last given. No renderer, no clip playback.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Component
	{
		public string playing;
		public void Play(string animation) { playing = animation; }
		public void CrossFade(string animation, float fadeLength) { playing = animation; }
	}

	public class Animator : Component
	{
		Dictionary<string, int> ints = new Dictionary<string, int>();
		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
		public void SetLayerWeight(int layerIndex, float weight) { }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play() { }
	}

	public class TextMesh : Component
	{
		public string text;
	}
}
