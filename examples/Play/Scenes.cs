// The engine's part of the game's scenes: the build list, and each scene's objects as a scene would hold them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static string[] names = { "Taptocontinue", "Menu", "Mission1", "Level1EagleHunting", "Mission2", "Level2EagleHunting", "Mission3",
		"Level3EagleHunting", "Mission4", "Level4EagleHunting", "Mission5", "Level5EagleHunting", "Getname" };

	static Type[][] scripts = { new[] { typeof(TapTC), typeof(Texty) }, new[] { typeof(Menucomplete), typeof(soundManager) },
		new[] { typeof(SkipCode) }, new[] { typeof(GameManager) }, new[] { typeof(SkipCode1) }, new[] { typeof(GameManager) },
		new[] { typeof(SkipCode2) }, new[] { typeof(GameManager) }, new[] { typeof(SkipCode3) }, new[] { typeof(GameManager) },
		new[] { typeof(SkipCode4) }, new[] { typeof(GameManager) }, new[] { typeof(Getname) } };

	static Type[] added = new Type[0];

	// Starts the game at the scene (a build index or a name), with the named scripts added to that first scene.
	public static void Start(string scene, params string[] addedScripts)
	{
		added = addedScripts.Select(name => typeof(GameManager).Assembly.GetType(name, true)).ToArray();
		PlayerLoop.scenes = names;
		PlayerLoop.buildScene = Build;
		PlayerLoop.Load(int.TryParse(scene, out int level) ? level : Array.IndexOf(names, scene));
	}

	public static GameObject Find(string name) => PlayerLoop.objects.First(o => o.name == name);

	static void Build(int level)
	{
		foreach (var type in scripts[level].Concat(added))
			Add(type);
		added = new Type[0];
	}

	// One object per script, the fields left to the inspector filled before the script wakes.
	static void Add(Type type)
	{
		var gameObject = new GameObject(type.Name);
		gameObject.SetActive(false);
		var script = gameObject.AddComponent(type);
		foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
			field.SetValue(script, Fill(field.FieldType, field.Name));
		if (script is MooseAttack || script is MooseAttack2)
		{
			gameObject.AddComponent<Animation>();
			((Transform)type.GetField("model").GetValue(script)).gameObject.AddComponent<Animation>();
		}
		if (script is Getname getname)
			getname.getName.AddComponent<Text>();
		gameObject.SetActive(true);
	}

	static object Fill(Type type, string name)
	{
		if (type == typeof(GUIStyle))
			return new GUIStyle { name = name };
		if (type == typeof(GUISkin))
			return new GUISkin { name = name, customStyles = Enumerable.Range(0, 50).Select(i => new GUIStyle { name = "style" + i }).ToArray() };
		if (type == typeof(GameObject))
			return new GameObject(name);
		if (type == typeof(Transform))
			return new GameObject(name).transform;
		if (typeof(Component).IsAssignableFrom(type))
			return new GameObject(name).AddComponent(type);
		if (!typeof(UnityEngine.Object).IsAssignableFrom(type))
			return null;
		var asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}
}
