// Stand-in for the Unity engine, not the engine: stored preferences, level loading, input, time,
// sound and the log. Sounds, opened addresses and log lines are printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		/// <summary>The load happens when the current frame ends; the calling method runs on.</summary>
		public static void LoadLevel(int index) { Host.pendingLevel = index; }

		public static void Quit() { Host.QuitRequested = true; }

		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
	}

	public static class Input
	{
		/// <summary>True while the host holds that button.</summary>
		public static bool GetButton(string buttonName) { return Host.HeldButtons.Contains(buttonName); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("sound " + clip.name);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log " + message); }
	}
}
