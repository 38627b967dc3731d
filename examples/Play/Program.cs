// Starts the game at a scene and plays it from typed commands, one a line, printing the screen after each:
//   dotnet run --project examples/Play -- [SCENE] [Script ...]
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Numbers in commands and in the printed screen use '.' as the decimal point whatever the
// machine's locale, since float.Parse and the 0.00 formats below read and write them.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.Start(args.Length > 0 ? args[0] : "0", args.Skip(1).ToArray());
Print();
// The loop ends once a frame has recorded Application.Quit in happened, or when input runs out.
for (string line; !PlayerLoop.happened.Contains("quit") && (line = Console.ReadLine()) != null;)
{
	// Cleared before each command, so happened shows only what that command's frames did.
	PlayerLoop.happened.Clear();
	// Text after '#' is dropped and runs of spaces are ignored: "wait 1.5  # hold" gives the words
	// wait and 1.5.
	var words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	int frames = 1;
	Vector3? click = null;
	var keys = new KeyCode[0];
	try
	{
		switch (words[0])
		{
			// Seconds become 50 frames a second, matching the 0.02 s step below: 1.5 gives 75
			// frames, and 0.005 rounds to 0 frames, which only prints again.
			case "wait": frames = (int)Math.Round(float.Parse(words[1]) * 50); break;
			// Coordinates are fractions of the screen: "click 0.5 0.25" on 1280x720 gives the
			// point (640, 180).
			case "click": click = new Vector3(float.Parse(words[1]) * Screen.width, float.Parse(words[2]) * Screen.height, 0); break;
			case "key": keys = new[] { Enum.Parse<KeyCode>(words[1], true) }; break;
			case "type": Scenes.Find(words[1]).GetComponent<Text>().text = string.Join(' ', words.Skip(2)); break;
			case "press": Scenes.Find(words[1]).GetComponent<Button>().onClick.Invoke(); break;
			case "move": Scenes.Find(words[1]).transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4])); break;
			case "set":
				var (field, script) = Field(words[1]);
				field.SetValue(script, Convert.ChangeType(words[2], field.FieldType));
				break;
			case "get":
				var (read, of) = Field(words[1]);
				Console.WriteLine(words[1] + " = " + read.GetValue(of));
				// Reading runs no frame, so the screen is printed again unchanged.
				frames = 0;
				break;
			default: throw new FormatException();
		}
	}
	catch (Exception)
	{
		// A missing word, a bad number, an unknown key, object or field, or a failed conversion
		// all end here; no frame runs and nothing is printed but this line.
		Console.WriteLine("not a command: " + line);
		continue;
	}
	for (int i = 0; i < frames; i++)
		PlayerLoop.Frame(0.02f, i == 0 ? click : null, i == 0 ? keys : new KeyCode[0]);
	Print();
}

// A public field of a script: a static, or the one on that script's object in the scene.
static (FieldInfo, object) Field(string name)
{
	var parts = name.Split('.');
	// The name is Type.field with the type taken from the game's assembly; GetType throws on an
	// unknown type, and an unknown field gives null, which fails in the caller.
	var field = typeof(GameManager).Assembly.GetType(parts[0], true).GetField(parts[1], BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
	// Instance fields are read on the first MonoBehaviour of the object named after the type, the
	// name Scenes.Add gives each script's object.
	return (field, field.IsStatic ? null : Scenes.Find(parts[0]).GetComponent<MonoBehaviour>());
}

static void Print()
{
	// Rectangles are printed as fractions of the screen, the same units that click takes.
	Console.WriteLine($"== level {Application.loadedLevel} {PlayerLoop.scenes[Application.loadedLevel]}, time {PlayerLoop.time:0.00} s, timeScale {Time.timeScale}");
	foreach (var d in PlayerLoop.drawn)
		Console.WriteLine($"  {d.what} {(string.IsNullOrEmpty(d.text) ? "" : "\"" + d.text + "\" ")}{d.name} " +
			$"({d.rect.x / Screen.width:0.###}, {d.rect.y / Screen.height:0.###}, {d.rect.width / Screen.width:0.###}, {d.rect.height / Screen.height:0.###})");
	foreach (var o in PlayerLoop.objects)
		Console.WriteLine($"  object {o.name} {(o.activeSelf ? "active" : "inactive")} {o.transform.position}" +
			(o.GetComponent<Animation>()?.playing is string clip ? " playing " + clip : ""));
	Console.WriteLine("  prefs: " + string.Join(" ", PlayerPrefs.saved.Select(p => p.Key + "=" + p.Value)));
	Console.WriteLine("  happened: " + string.Join("; ", PlayerLoop.happened));
}
