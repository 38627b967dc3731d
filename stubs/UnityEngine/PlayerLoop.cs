// A stand-in for the Unity engine, not the engine: the part of its player loop that the host drives.
// The host gives the build list and builds each scene's objects; each call to Frame runs one frame
// with the input that it is given.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public static string[] scenes = new string[0];
		public static Action<int> buildScene = level => { };
		public static List<GameObject> objects = new List<GameObject>();
		public static List<(string what, string text, string name, Rect rect)> drawn = new List<(string, string, string, Rect)>();
		public static List<string> happened = new List<string>();
		public static double time;
		internal static List<(double due, MonoBehaviour script, string method)> invokes = new List<(double, MonoBehaviour, string)>();

		// The scene's objects and their pending Invokes go, and the host builds the level.
		public static void Load(int level)
		{
			foreach (var o in objects)
				o.destroyed = true;
			objects.Clear();
			invokes.Clear();
			Application.loadedLevel = level;
			happened.Add("loaded " + level + " " + scenes[level]);
			buildScene(level);
		}

		// A click is in screen pixels from the top left.
		public static void Frame(float seconds, Vector3? click = null, params KeyCode[] keys)
		{
			Time.frameSeconds = seconds;
			time += Time.deltaTime;
			Input.keys = keys;
			Input.click = click;
			foreach (var s in Scripts().Where(s => !s.started))
			{
				s.started = true;
				Send(s, "Start");
			}
			foreach (var s in Scripts())
				Send(s, "Update");
			drawn.Clear();
			// As the engine lays the GUI out before it hands it an event, a click gets a layout pass first.
			GUI.layout = click != null;
			if (GUI.layout)
				foreach (var s in Scripts())
					Send(s, "OnGUI");
			GUI.layout = false;
			GUI.click = click;
			// Unity calls OnGUI for layout and for repaint every frame; this stub runs one pass,
			// plus a layout pass only when there is a click.
			foreach (var s in Scripts())
				Send(s, "OnGUI");
			foreach (var i in invokes.Where(i => i.due <= time + 1e-6).ToList())
			{
				invokes.Remove(i);
				Send(i.script, i.method);
			}
			Input.keys = new KeyCode[0];
			Input.click = GUI.click = null;
			if (Application.levelToLoad is int level)
			{
				Application.levelToLoad = null;
				Load(level);
			}
		}

		static List<MonoBehaviour> Scripts() =>
			objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

		internal static void Send(MonoBehaviour script, string method) =>
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
