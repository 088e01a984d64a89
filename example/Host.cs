using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part of loading a script into a scene and running it frame by frame on typed lines.
/// </summary>
public class Host
{
	readonly MonoBehaviour script;
	readonly Animator animator;
	readonly List<GameObject> wired = new List<GameObject> ();
	int frame;

	/// <summary>
	/// Builds the scene: the script's object with the script and an Animator, and one inactive object for
	/// each public GameObject, Slider or Text field, set into that field.
	/// </summary>
	public Host (string scriptName)
	{
		Engine.Reset ();
		var type = typeof (LevelLoader).Assembly.GetType (scriptName) ?? throw new ArgumentException ("no script " + scriptName);
		var owner = new GameObject (scriptName);
		script = (MonoBehaviour)owner.AddComponent (type);
		animator = owner.AddComponent<Animator> ();
		foreach (var field in type.GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (field.FieldType != typeof (GameObject) && field.FieldType != typeof (Slider) && field.FieldType != typeof (Text))
				continue;
			var part = new GameObject (field.Name);
			part.SetActive (false);
			field.SetValue (script, field.FieldType == typeof (GameObject) ? part : part.AddComponent (field.FieldType));
			wired.Add (part);
		}
	}

	/// <summary>Runs one frame on a typed line: held keys, `hit NAME` or `call METHOD [NUMBER]`.</summary>
	public string Step (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var keys = new List<KeyCode> ();
		Action events = null;
		if (words.Length > 1 && words[0] == "hit") {
			var other = wired.First (o => o.name == words[1]);
			events = () => script.gameObject.SendMessage ("OnCollisionEnter", new Collision (other));
		} else if (words.Length > 1 && words[0] == "call") {
			events = () => script.gameObject.SendMessage (words[1], words.Length > 2 ? int.Parse (words[2]) : null);
		} else {
			keys.AddRange (words.Select (Enum.Parse<KeyCode>));
		}
		Engine.Frame (keys, events);

		var shown = wired.Where (o => o.activeSelf).Select (o => o.name)
			.Concat (animator.parameters.Select (p => p.Key + "=" + p.Value))
			.Concat (wired.Select (o => o.GetComponent<Slider> ()).Where (s => s != null).Select (s => s.gameObject.name + "=" + s.value))
			.Concat (wired.Select (o => o.GetComponent<Text> ()).Where (t => t != null).Select (t => t.gameObject.name + "=\"" + t.text + "\""));
		return "frame " + ++frame + ": " + string.Join (" ", shown.Append ("level " + Application.loadedLevel));
	}

	/// <summary>Loads the script and prints one line a frame; Debug.Log lines come out as they are logged.</summary>
	public static void Run (string scriptName, TextReader input)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var host = new Host (scriptName);
		string line;
		while ((line = input.ReadLine ()) != null)
			Console.WriteLine (host.Step (line));
	}
}
