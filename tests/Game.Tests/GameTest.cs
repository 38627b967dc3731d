using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a new run of the game does: every static of the game, the engine and the host at its first value,
// and each collection or skin new.
public abstract class GameTest
{
	/// <summary>
	/// Read once, before any test changes a static; literal and readonly fields are left out, as
	/// they can't be set back.
	/// </summary>
	static readonly (FieldInfo field, object value)[] first = new[] { typeof(GameManager), typeof(PlayerLoop), typeof(Scenes) }
		.SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters && !t.IsDefined(typeof(CompilerGeneratedAttribute)))
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null))).ToArray();

	protected GameTest()
	{
		foreach (var (field, value) in first)
			field.SetValue(null, !field.FieldType.IsValueType && field.FieldType.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(field.FieldType) : value);
	}

	protected static void Wait(float seconds)
	{
		// Frames are 0.02 s, so 1.1 s rounds to 55 frames.
		for (int i = 0; i < Math.Round(seconds * 50); i++)
			PlayerLoop.Frame(0.02f);
	}

	// Clicks the middle of the last frame's button in that style, then runs a frame that shows the effect.
	protected static void Click(string style)
	{
		var rect = PlayerLoop.drawn.Last(d => d.what == "button" && d.name == style).rect;
		PlayerLoop.Frame(0.02f, new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0));
		PlayerLoop.Frame(0.02f);
	}

	protected static void Key(KeyCode key)
	{
		PlayerLoop.Frame(0.02f, null, key);
		// The second, key-free frame draws what the press changed.
		PlayerLoop.Frame(0.02f);
	}

	// Whether the last frame drew that texture or style, or a text that starts so.
	protected static bool Shows(string name) => PlayerLoop.drawn.Any(d => d.name == name || d.text?.StartsWith(name) == true);

	protected static string Scene => PlayerLoop.scenes[Application.loadedLevel];
}
