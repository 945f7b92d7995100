// Stand-in for the rest of the Unity engine that the scripts call: PlayerPrefs in memory, camera, renderer and
// material, audio (a printed line a sound), screen and quality settings. Not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Saved values, kept in memory; a missing key reads as 0.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return prefs.TryGetValue(key, out var value) && value is int i ? i : 0;
		}

		public static float GetFloat(string key)
		{
			return prefs.TryGetValue(key, out var value) && value is float f ? f : 0f;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			prefs[key] = value;
		}

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Material : Object
	{
		public readonly Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 value)
		{
			textureOffsets[name] = value;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play()
		{
			Console.WriteLine("sound: " + clip.name);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index)
		{
			Console.WriteLine("quality level: " + index);
		}
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.UI
{
}
