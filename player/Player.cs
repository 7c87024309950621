/*
 * Reads commands from standard input, one per line, and plays them against the scene scripts the
 * way the engine would. Main passes each line to Run, which acts on the first word and then runs
 * one frame of Update calls. Load empties the static scene and script list and builds each object
 * in the scenes table. It adds components found by type name, fills inspector fields through
 * Inspect, and then calls Start on each script in order. Click calls a handler and loads any level
 * the handler asked for, Set writes a widget's value, and Show prints the scene. The scene,
 * scripts, Time, Input, PlayerPrefs and Application hold static state that carries from one
 * command to the next.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads a scene's objects, runs the scripts' Start and Update, and passes
/// the player's input to them. One command a line: load, click, mouse, wait, show, or an object's
/// name and the value typed, moved or picked in it.
/// </summary>
public static class Player {

	/// <summary>
	/// Each scene: the main camera with its scripts, then each object the scripts find by name, as
	/// "name: components".
	/// </summary>
	public static Dictionary<string, string[]> scenes = new Dictionary<string, string[]> {
		{ "CreateAsteroid", new[] { "Main Camera: CreateAsteroid", "Asteroid: Renderer", "SizeSlider: Slider", "NameBox: InputField", "NextSceneButton: Button", "RealCometDropdown: Dropdown" } },
		{ "AsteroidDynamics", new[] { "Main Camera: AsteroidDynamicsScript", "SpeedSlider: Slider", "AngleSlider: Slider", "NextSceneButton: Button", "Text_AsteroidName: Text" } },
		{ "NucleusCreator", new[] { "Main Camera: NucleusCreator", "Asteroid: Renderer", "NextSceneButton: Button", "NucleusDropdown: Dropdown", "DensityValueText: Text", "AsteroidName: Text" } },
		{ "MantleCreator", new[] { "Main Camera: MantleCreator", "NextSceneButton: Button", "MantleDropdown: Dropdown", "RealCometDropdown: Dropdown", "DensityValueText: Text", "AsteroidName: Text" } },
		{ "CrustCreator", new[] { "Main Camera: CrustCreator", "NextSceneButton: Button", "CrustDropdown: Dropdown", "AsteroidName: Text" } },
		{ "AsteroidSize", new[] { "Main Camera: AsteroidSize", "Asteroid: Renderer", "SizeSlider: Slider", "NextSceneButton: Button", "AsteroidName: Text" } },
		{ "NameSupernova", new[] { "Main Camera: NameCreator GeneralUI", "NameBox: InputField", "NextSceneButton: Button", "SupernovaName: Text" } },
		{ "ChooseSupernova", new[] { "Main Camera: ChooseSupernova GeneralUI", "PlanetName: Text", "SupernovaName: Text", "Type IA:", "Type IB:", "CoreCollapse:" } },
		{ "TypeIA", new[] { "Main Camera: GeneralUI", "SupernovaName: Text" } },
		{ "TypeIB", new[] { "Main Camera: GeneralUI", "SupernovaName: Text" } },
		{ "CoreCollapse", new[] { "Main Camera: GeneralUI", "SupernovaName: Text" } },
		{ "MouseLook", new[] { "Main Camera: MouseLook Rigidbody" } },
		{ "RotateAsteroid", new[] { "Main Camera:", "Asteroid: RotateAsteroid" } },
		{ "Inverter", new[] { "Main Camera:", "Sky: MeshFilter Inverter" } },
		{ "FTLink", new[] { "Main Camera: FTLink" } },
	};

	/// <summary>
	/// Scripts of the loaded scene, in the order Load added them: table order, so the camera's
	/// scripts come first. Start, Update and Click's handler search all walk this order.
	/// </summary>
	static List<MonoBehaviour> scripts = new List<MonoBehaviour> ();

	// Placeholder art: three blank models, each a root and its child "default", as imported.
	static Player () {
		// Registers three models under "Objects/Asteroid0" to "Objects/Asteroid2". Each has a
		// child named "default" with its own Renderer, which the tests look up to read the
		// material a script set.
		for (int i = 0; i < 3; i++) {
			var model = new GameObject ("Asteroid" + i);
			model.AddComponent<Renderer> ();
			new GameObject ("default").AddComponent<Renderer> ().transform.parent = model.transform;
			Resources.assets ["Objects/Asteroid" + i] = model;
		}
		// Assets are not in the scene.
		GameObject.scene.Clear ();
	}

	/// <summary>
	/// Runs until input ends. Reflection's Invoke wraps a script's exception in another one, which
	/// is why Main prints the inner message when there is one.
	/// </summary>
	static void Main () {
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Run (line);
			} catch (Exception e) {
				// As in the engine, a script's error is logged and play goes on.
				Console.WriteLine ("Error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	/// <summary>Runs one command, then one frame.</summary>
	public static void Run (string line) {
		// Splits on single spaces. The default case takes its value from the original line after
		// the name, so "NameBox Ceres Major" sets the text "Ceres Major".
		var words = line.Split (' ');
		switch (words [0]) {
		case "load": Load (words [1]); break;
		case "click": Click (words [1]); break;
		case "mouse":
			// The axes are not reset after the frame, so later commands' frames keep reading the
			// same mouse movement until the next mouse command.
			Input.axes ["Mouse X"] = float.Parse (words [1]);
			Input.axes ["Mouse Y"] = float.Parse (words [2]);
			break;
		// Only the frame run by this command sees the elapsed time: "wait 2.5" gives one Update
		// 2.5 seconds, and the reset after Frame returns later frames to zero.
		case "wait": Time.deltaTime = float.Parse (words [1]); break;
		case "show": Show (); break;
		default: Set (words [0], line.Substring (words [0].Length).TrimStart ()); break;
		}
		// Runs after every command, load included, so a freshly loaded scene gets Start and then
		// one Update before the next line.
		Frame ();
		Time.deltaTime = 0;
	}

	public static void Load (string level) {
		GameObject.scene.Clear ();
		scripts.Clear ();
		Application.loadedLevelName = level;
		// An entry such as "Main Camera: CreateAsteroid" splits into the name and "
		// CreateAsteroid". RemoveEmptyEntries drops the leading space, and "Type IA:" yields no
		// components at all.
		foreach (var entry in scenes [level]) {
			var parts = entry.Split (':');
			var gameObject = new GameObject (parts [0]);
			if (parts [0] == "Main Camera") gameObject.tag = "MainCamera";
			foreach (var typeName in parts [1].Split (' ', StringSplitOptions.RemoveEmptyEntries)) {
				// Looks for the bare name among the scripts first, then in UnityEngine, then in
				// UnityEngine.UI.
				var type = typeof (GeneralUI).Assembly.GetType (typeName) ?? typeof (GameObject).Assembly.GetType ("UnityEngine." + typeName) ?? typeof (GameObject).Assembly.GetType ("UnityEngine.UI." + typeName);
				// The type is only known at run time, so the generic AddComponent is built and
				// invoked through reflection.
				var component = typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (gameObject, null);
				if (component is MonoBehaviour) scripts.Add ((MonoBehaviour)component);
			}
		}
		// Inspect runs before any Start, so Start already sees the materials, mesh and carousel
		// arrays.
		Inspect (level);
		foreach (var script in scripts)
			Call (script, "Start");
	}

	// Inspector values: the scenes' own, and blank placeholder meshes and materials.
	static void Inspect (string level) {
		var sky = GameObject.Find ("Sky");
		// The test for Inverter expects these six indices reversed.
		if (sky) sky.GetComponent<MeshFilter> ().mesh = new Mesh { name = "Placeholder", triangles = new[] { 0, 1, 2, 0, 2, 3 } };
		var camera = GameObject.Find ("Main Camera");
		// NameSupernova's NextScene click relies on this target.
		if (level == "NameSupernova") camera.GetComponent<GeneralUI> ().nextSceneName = "ChooseSupernova";
		var carousel = camera.GetComponent<ChooseSupernova> ();
		if (carousel) {
			// Sets the carousel order IA, IB, CoreCollapse with x positions 0, 4 and -4. The tests
			// check how these rotate.
			carousel.supernova = new[] { GameObject.Find ("Type IA"), GameObject.Find ("Type IB"), GameObject.Find ("CoreCollapse") };
			carousel.tempSupernova = new GameObject[3];
			carousel.supernovaPositions = new[] { new Vector3 (0, 0, 0), new Vector3 (4, 0, 0), new Vector3 (-4, 0, 0) };
		}
		// Fills each public Material[] field of any script with three materials named after the
		// field. For example, nucleusMaterials gets "nucleusMaterials 0" to "nucleusMaterials 2",
		// the names the tests compare.
		foreach (var script in scripts) {
			foreach (var field in script.GetType ().GetFields ()) {
				if (field.FieldType != typeof (Material[])) continue;
				var materials = new Material[3];
				for (int i = 0; i < 3; i++)
					materials [i] = new Material { name = field.Name + " " + i };
				field.SetValue (script, materials);
			}
		}
	}

	public static void Frame () {
		foreach (var script in scripts)
			Call (script, "Update");
	}

	static void Call (MonoBehaviour script, string method) {
		// Non-public methods are included because Start and Update are commonly private.
		var found = script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (found != null) found.Invoke (script, null);
	}

	/// <summary>Presses the button wired to that method, then loads the level the scripts asked for.</summary>
	public static void Click (string handler) {
		// Takes the first script, in load order, that has a public method of that name.
		var script = scripts.Find (s => s.GetType ().GetMethod (handler) != null);
		if (script == null) {
			Console.WriteLine ("No button calls " + handler);
			return;
		}
		// Cleared so that only a level asked for by this handler is loaded, never one left over
		// from an earlier click.
		Application.requestedLevel = null;
		script.GetType ().GetMethod (handler).Invoke (script, null);
		var level = Application.requestedLevel;
		if (level == null) return;
		// A level missing from the table is reported and the current scene stays loaded.
		if (scenes.ContainsKey (level)) Load (level);
		else Console.WriteLine ("Level " + level + " was asked for; the player has no such scene");
	}

	/// <summary>Types into that InputField, moves that Slider or picks that Dropdown option.</summary>
	public static void Set (string name, string value) {
		// The object's component decides the meaning: text for an InputField, a float for a
		// Slider, otherwise an int option for a Dropdown. Scripts react on the frame that Run runs
		// next.
		var gameObject = GameObject.Find (name);
		if (!gameObject) Console.WriteLine ("No " + name + " here");
		else if (gameObject.GetComponent<InputField> ()) gameObject.GetComponent<InputField> ().text = value;
		else if (gameObject.GetComponent<Slider> ()) gameObject.GetComponent<Slider> ().value = float.Parse (value);
		else gameObject.GetComponent<Dropdown> ().value = int.Parse (value);
	}

	public static void Show () {
		Console.WriteLine ("Level " + Application.loadedLevelName);
		foreach (var gameObject in GameObject.scene) {
			var text = gameObject.GetComponent<Text> ();
			var renderer = gameObject.GetComponent<Renderer> ();
			var meshFilter = gameObject.GetComponent<MeshFilter> ();
			var transform = gameObject.transform;
			// Text objects print only their text, and widgets deriving from Selectable are
			// skipped. Everything else prints its transform, plus its material and triangles when
			// it has them.
			if (text) Console.WriteLine ("  " + gameObject.name + ": \"" + text.text + "\"");
			else if (!gameObject.GetComponent<Selectable> ())
				Console.WriteLine ("  " + gameObject.name + " at " + transform.position + ", rotation " + transform.localEulerAngles + ", scale " + transform.localScale
					+ (renderer ? ", material " + (renderer.material ? renderer.material.name : "none") : "")
					+ (meshFilter ? ", triangles " + string.Join (" ", meshFilter.mesh.triangles) : ""));
		}
		foreach (var pref in PlayerPrefs.values)
			Console.WriteLine ("  PlayerPrefs " + pref.Key + " = " + pref.Value);
		if (Application.openedURL != null) Console.WriteLine ("  Opened " + Application.openedURL);
	}
}
