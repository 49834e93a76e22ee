/*
 * Builds each level as blank objects that carry just the components the game's scripts look up by
 * name. It then turns one text command per line into host input and engine frames. Open registers
 * the three level builders and starts a fresh game. Command either sets one frame of input on
 * Input and calls Engine.Frame, which runs the scripts and then clears that input, or prints an
 * object's state. Buttons send a named message to a scene script, and the pizza is kept across
 * level loads.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.Reflection;

/// <summary>
/// Plays the engine's part: builds a level's objects, blank, runs frames and passes on the
/// player's taps, keys and button presses, one command a line.
/// </summary>
public static class Program
{
	static void Main(string[] args)
	{
		Open(args.Length > 0 ? args[0] : "Main_menu");
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Open(string level)
	{
		// Assigning by key replaces an earlier builder, so Open can run again for each test;
		// Engine.Start then drops every object, kept ones too.
		Level("Main_menu", Menu);
		Level("Scene6", Toppings);
		Level("Scene7", Oven);
		Engine.Start(level);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2)
			return;
		switch (words[0])
		{
			case "press":
				// An unknown name gives null, so no button sees the press; Frame clears it
				// afterwards, so it lasts exactly one frame.
				Input.pressed = GameObject.Find(words[1]);
				Engine.Frame();
				break;
			case "tap":
				Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0f);
				Input.mouseDown = true;
				Engine.Frame();
				break;
			case "key":
				Input.key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
				Engine.Frame();
				break;
			case "wait":
				// A frame is 0.02 s, so wait 0.98 runs 49 frames, and a wait shorter than half a
				// frame runs none.
				for (int frames = (int)Math.Round(Number(words[1]) / Time.deltaTime); frames > 0; frames--)
					Engine.Frame();
				break;
			case "show":
				Show(words[1]);
				break;
		}
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Show(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null)
		{
			Console.WriteLine(name + ": no such object is live");
			return;
		}
		Transform t = o.transform;
		Console.WriteLine(name + ": position " + t.position + ", rotation " + t.localRotation.eulerAngles + ", scale " + t.localScale + ", children " + t.childCount);
		foreach (Component c in o.components)
			if (!(c is Transform))
				Console.WriteLine("  " + c.GetType().Name + ": " + State(c));
	}

	static string State(Component c)
	{
		// The first match wins: a tk2dSpriteAnimator reports as Playback and a tk2dButton as
		// Behaviour; other types print nothing after the colon.
		switch (c)
		{
			case Playback p: return p.isPlaying ? "playing" : "stopped";
			case Renderer r: return "sorting order " + r.sortingOrder;
			case tk2dSprite s: return "colour " + s.color;
			case Collider l: return l.enabled ? "enabled" : "disabled";
			case Behaviour b: return b.enabled ? "enabled" : "disabled";
		}
		return "";
	}

	// Every level has a Main Camera beside its own objects.
	static void Level(string name, Action build)
	{
		Engine.levels[name] = () =>
		{
			// The camera comes first, so it is live while the level builds and when Awake runs;
			// taps are mapped to world points through it.
			Add<Camera>("Main Camera");
			build();
		};
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Button(string name, Component target, string message)
	{
		tk2dButton button = Add<tk2dButton>(name);
		button.targetObject = target.gameObject;
		button.messageName = message;
		return button.gameObject;
	}

	// The pizza is handed on from level to level; a level makes one only when none is left.
	static void Pizza()
	{
		if (GameObject.Find("Pizza") != null)
			return;
		GameObject pizza = new GameObject("Pizza");
		// Pizza2 stays with Pizza on a level load because a kept parent keeps its children.
		new GameObject("Pizza2").transform.parent = pizza.transform;
		UnityEngine.Object.DontDestroyOnLoad(pizza);
	}

	static void Menu()
	{
		Main_menu menu = Add<Main_menu>("Main_menu");
		Add<Renderer>("Smoke_Particle1");
		Add<Renderer>("Smoke_Particle2");
		Button("More_Btn", menu, "More_Btn");
		Add<tk2dSpriteAnimator>("chef_eye");
		Add<AudioSource>("BG_sound");
		// At 72 pixels a unit, half the 1280-pixel screen is under 9 units, so x 10 puts the
		// dialog out of view.
		new GameObject("ExitDialog").transform.position = new Vector3(10f, 0f, 0f);
		Button("Play_Btn", menu, "play_next");
	}

	static void Toppings()
	{
		Scene6 scene = Add<Scene6>("Scene6");
		// Each prefab field gets a blank object, and a button named after it that picks it.
		foreach (FieldInfo field in typeof(Scene6).GetFields())
			if (field.FieldType == typeof(GameObject))
			{
				// For a field named Olive this makes the object Olive and the button Olive_Btn,
				// which sends Olive_work to the scene script.
				field.SetValue(scene, new GameObject(field.Name));
				Button(field.Name + "_Btn", scene, field.Name + "_work");
			}
		new GameObject("ind");
		Button("Next", scene, "Next");
		Button("refresh", scene, "Refresh1");
		new GameObject("text");
		Add<AudioSource>("items_snd");
		Add<AudioSource>("items_selection");
		Pizza();
	}

	static void Oven()
	{
		Scene7 scene = Add<Scene7>("Scene7");
		new GameObject("pane");
		foreach (string name in new[] { "Fire_Particle", "Stars_Particle" })
			Add<Renderer>(name).gameObject.AddComponent<ParticleSystem>();
		new GameObject("ind");
		// A tk2dButton stops passing on presses once this collider is disabled.
		Button("switch_pin1", scene, "pin_work").AddComponent<BoxCollider>();
		new GameObject("sui");
		Add<AudioSource>("time");
		Add<AudioSource>("gud_job");
		Add<tk2dSprite>("cool_jali");
		Add<tk2dSprite>("pizzaa");
		Button("next", scene, "go_to_next_scene").transform.position = new Vector3(10f, -1.9f, 0f);
		Pizza();
	}
}
