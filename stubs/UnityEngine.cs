// A plain stand-in of the Unity engine: only the members the game's scripts use. It draws
// nothing; sounds and scene loads are printed, and PlayerPrefs are kept in memory.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return $"({x}, {y}, {z})"; }
	}

	public class Transform { public Vector3 position; }

	public class GameObject {
		public string name;
		public Transform transform = new Transform ();
		public bool activeSelf { get; private set; }
		public GameObject (string name) { this.name = name; }
		public void SetActive (bool value) { activeSelf = value; }
	}

	public class MonoBehaviour {
		// Calls a method by its name, private ones too, as the engine calls Start and Update.
		public void SendMessage (string methodName) {
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public class AudioClip {
		public string name;
		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource {
		public void PlayOneShot (AudioClip clip, float volumeScale) { Console.WriteLine ($"PlayOneShot {clip.name} {volumeScale}"); }
	}

	public static class Screen { public static int sleepTimeout; }

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Time { public static float timeScale = 1; }

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.GetValueOrDefault (key); }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Application {
		public static int loadedLevel;
		// Set by LoadLevel; whoever builds the scene clears it.
		public static bool isLoadingLevel;
		public static void LoadLevel (int index) {
			Console.WriteLine ($"LoadLevel {index}");
			loadedLevel = index;
			isLoadingLevel = true;
		}
	}
}

namespace UnityEngine.UI {
	public class Slider { public float value; }
	public class Text { public string text; }
}

namespace UnityEngine.Advertisements { }
