// Stand-in for Unity's audio (AudioClip, AudioSource, AudioListener) and UI components (Text, Image,
// Button). Nothing is heard or drawn: a played clip is printed, and the UI keeps only its state.
using System;

namespace UnityEngine
{
	// A named blank placeholder.
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("Play " + (clip == null ? "nothing" : clip.name));
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		float fill = 1;

		// Clamped to 0..1 as Unity's is.
		public float fillAmount
		{
			get => fill;
			set => fill = Math.Clamp(value, 0f, 1f);
		}
	}

	public class Button : Behaviour
	{
	}
}
