// A stand-in for the Unity engine, not the engine: its time, screen, input, application, saved prefs,
// sound and animation. Nothing is rendered or played; what the game asks of the device is recorded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		internal static float frameSeconds;
		public static float deltaTime => frameSeconds * timeScale;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	/// <summary>
	/// Only four keys, numbered 0 to 3 in this order, unlike Unity's KeyCode, which has many more
	/// members with other values.
	/// </summary>
	public enum KeyCode { None, Escape, G, Z }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	// The frame's input, set by the caller of PlayerLoop.Frame: the keys that go down and a click.
	public static class Input
	{
		internal static KeyCode[] keys = new KeyCode[0];
		internal static Vector3? click;

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
		/// <summary>
		/// True only on the frame the key goes down, as with GetKeyDown; Unity's GetKey stays true
		/// on every frame the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetMouseButtonDown(int button) => button == 0 && click != null;
		public static bool anyKey => keys.Length > 0 || click != null;
		public static Touch[] touches => click == null ? new Touch[0] : new[] { new Touch { phase = TouchPhase.Began } };
	}

	public enum RuntimePlatform { WindowsEditor, LinuxPlayer }

	public static class Application
	{
		public static int loadedLevel;
		internal static int? levelToLoad;
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		// Carried out at the end of the frame; a level that is not in the build list is not loaded.
		public static void LoadLevel(int index)
		{
			if ((uint)index < PlayerLoop.scenes.Length)
				levelToLoad = index;
			else
				Debug.Log("Level " + index + " is not in the build list");
		}

		public static void LoadLevel(string name) => LoadLevel(Array.IndexOf(PlayerLoop.scenes, name));

		public static void OpenURL(string url) => PlayerLoop.happened.Add("opened " + url);
		public static void Quit() => PlayerLoop.happened.Add("quit");
		public static void CaptureScreenshot(string filename, int superSize) => PlayerLoop.happened.Add("screenshot " + filename);
	}

	// Held in memory for the run.
	public static class PlayerPrefs
	{
		public static SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static void SetInt(string key, int value) => saved[key] = value;
		public static int GetInt(string key, int defaultValue = 0) => saved.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetString(string key, string value) => saved[key] = value;
		public static string GetString(string key) => saved.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void DeleteAll() => saved.Clear();
		public static void Save() { }
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) => style = value;
		public static void StartActivityIndicator() => PlayerLoop.happened.Add("loading indicator on (" + style + ")");
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour { }

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public enum WrapMode { Default, Once, Loop }

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing { get; private set; }

		/// <summary>
		/// A name with no state gets a new state, which is stored and returned; Unity gives null
		/// for a clip the Animation does not have.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();
		public void Play(string name) => playing = name;

		public void Stop(string name)
		{
			if (playing == name)
				playing = null;
		}
	}
}
