// The start: a short host doing the engine's, the physics' and the UI toolkit's part for the game's scripts.
// It builds the scenes in code and reads commands from standard input, one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Name of the scene last built by Load, set even when the name is neither scene, which then
	/// holds only the main camera.
	/// </summary>
	public static string level;

	public static void Main () {
		// Makes any parse or format that names no culture behave the same on every machine, with
		// "." as the decimal point.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Load("NGUIProva");
		string line;
		// Reads until input ends; an exception from one command is printed as an error line, and
		// the loop goes on with the next line.
		while ((line = Console.ReadLine()) != null) {
			try {
				Run(line);
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	// Builds the level's objects inactive and sets their fields as the Inspector would, then activates them,
	// so that Awake runs on what is set.
	public static void Load (string name) {
		// Clear drops the old scene's objects, waiting coroutines and any pending level request,
		// so a Load started from LoadAsked does not run again.
		Engine.Clear();
		level = name;
		Console.WriteLine("loaded " + name);
		// Every level gets this camera tagged MainCamera, which is what Camera.main finds; EndGame
		// in GameScene is handed it as cam.
		Camera camera = Make("MainCamera", "MainCamera").AddComponent<Camera>();
		if (name == "NGUIProva") {
			GameObject panel1 = Make("Panel1"), panel2 = Make("Panel2");
			Make("StartGame", null, panel1).AddComponent<ButtonStartGame>();
			Make("Credits", null, panel1).AddComponent<ButtonCredits>();
			Make("Back", null, panel2).AddComponent<ButtonBack>();
			Make("Back1", null, panel2).AddComponent<ButtonBack1>();
			MenuHandler menu = Make("Menu").AddComponent<MenuHandler>();
			menu.panel1 = panel1;
			menu.panel2 = panel2;
			Clips(Make("Slawo"), "Idle_slawo", "walk_slawo").AddComponent<SlawoInit>();
			GameObject viewport = Make("Viewport");
			viewport.AddComponent<Camera>();
			UIViewport ui = viewport.AddComponent<UIViewport>();
			// Seen through a camera at the origin with orthographicSize 5 on the stub's 800×600
			// screen (60 pixels a unit), these corners land at pixels (200, 450) and (600, 150).
			ui.topLeft = At("TopLeft", -10 / 3f, 2.5f);
			ui.bottomRight = At("BottomRight", 10 / 3f, -2.5f);
		}
		if (name == "GameScene") {
			GameObject mini = Character("Mini", "kiwi"), maxi = Character("Maxi", "slawo");
			mini.AddComponent<KiwiAnimLogic>();
			maxi.AddComponent<SlawoAnimLogic>();
			PlayerHandler handler = Make("PlayerHandler").AddComponent<PlayerHandler>();
			handler.Mini = mini;
			handler.Maxi = maxi;
			Clips(Make("Ponte"), "Take 001").AddComponent<PonteLogic>();
			GameObject bridgeSwitch = Make("BridgeSwitch");
			bridgeSwitch.AddComponent<AudioSource>();
			bridgeSwitch.AddComponent<ControlBridge>().bridge = Clips(Make("Bridge"), "Take 001");
			// The spawn point's y of 5 is the height that fallen characters are expected to return
			// to.
			Make("DeathFall").AddComponent<DeathFall>().spawnPoint = At("SpawnPoint", 0, 5);
			Clips(Make("Destroyable", "Destroyable"), "Take 001").AddComponent<DestroyableLogic>();
			Make("End").AddComponent<EndGame>().cam = camera;
			Make("Zone").AddComponent<InZone>();
			GameObject crate = Make("Crate");
			crate.AddComponent<Collider>();
			AddMesh(crate);
			GameObject zone = Make("MorphZone");
			zone.AddComponent<trigger_zone>();
			GameObject morph = Make("Morph", null, zone);
			// The morph's script and sphere start disabled; a morphing sphere entering MorphZone
			// is expected to turn them on.
			morph.AddComponent<InZoneMini>().enabled = false;
			morph.AddComponent<SphereCollider>().enabled = false;
			AddMesh(morph);
			GameObject doorSwitch = Make("DoorSwitch");
			doorSwitch.AddComponent<AudioSource>();
			doorSwitch.AddComponent<OpenDoors>().doors = Make("Doors");
			GameObject pipe = Make("Pipe");
			pipe.AddComponent<PlayAnim>();
			Clips(Make("Valve", null, pipe), "prova");
			Make("Idraulico").AddComponent<Collider>();
		}
		// Activates a copy of the list, since Awake may add objects. A child is reached both from
		// its parent and on its own, which is harmless because Wake runs Awake at most once per
		// script.
		foreach (GameObject go in Engine.objects.ToArray()) go.SetActiveRecursively(true);
	}

	/// <summary>
	/// The object is made inactive before any component is added, so AddComponent holds back Awake
	/// until Load activates it. A tag or parent is set only when given, and a parent lets
	/// activation and Destroy reach the child.
	/// </summary>
	static GameObject Make (string name, string tag = null, GameObject parent = null) {
		GameObject go = new GameObject(name);
		go.SetActiveRecursively(false);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// A bare marker object at (x, y, 0), for fields that take a Transform.
	/// </summary>
	static Transform At (string name, float x, float y) {
		Transform transform = Make(name).transform;
		transform.position = new Vector3(x, y, 0);
		return transform;
	}

	/// <summary>
	/// Each named clip becomes a state 2 long; a clip played backwards from its end therefore
	/// starts at time 2.
	/// </summary>
	static GameObject Clips (GameObject go, params string[] clips) {
		Animation animation = go.AddComponent<Animation>();
		foreach (string clip in clips) animation.AddClip(clip, 2);
		return go;
	}

	/// <summary>
	/// Tagged Player, with a child sphere of radius 2 named MorphingSphere plus the character's
	/// name and tagged SpherePlayers.
	/// </summary>
	static GameObject Character (string name, string model) {
		GameObject go = Make(name, "Player");
		go.AddComponent<CharacterController>();
		go.AddComponent<ThirdPersonController>();
		go.AddComponent<ThirdPersonCamera>();
		Clips(go, "Idle_" + model, "walk_" + model);
		Make("MorphingSphere" + name, "SpherePlayers", go).AddComponent<SphereCollider>().radius = 2;
		return go;
	}

	/// <summary>
	/// Three vertices along x, each coloured grey 0.5 with alpha 1, the colour that the zone
	/// scripts change.
	/// </summary>
	static void AddMesh (GameObject go) {
		Mesh mesh = go.AddComponent<MeshFilter>().mesh = new Mesh();
		mesh.vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(2, 0, 0) };
		mesh.colors = mesh.vertices.Select(v => new Color(0.5f, 0.5f, 0.5f)).ToArray();
	}

	public static void Run (string line) {
		// Repeated spaces give no empty words, and a blank line does nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		GameObject go = null, other;
		// If the named object does not exist, Named has printed a message and the command is
		// dropped. A missing word throws, and Main prints that as an error.
		if (words[0] is "send" or "move" or "show" && (go = Named(words[1])) == null) return;
		switch (words[0]) {
		case "send":
			// With three words the message goes without an argument. A fourth word names an object
			// whose Collider becomes the argument, or null if it has none.
			if (words.Length < 4) go.SendMessage(words[2]);
			else if ((other = Named(words[3])) != null) go.SendMessage(words[2], other.GetComponent<Collider>());
			break;
		case "hold":
			// A key name must match a KeyCode member, or Enum.Parse throws; the key stays held
			// until it is released.
			Engine.keys.Add(Enum.Parse<KeyCode>(words[1]));
			break;
		case "release":
			Engine.keys.Remove(Enum.Parse<KeyCode>(words[1]));
			break;
		case "axis":
			// Input.GetAxis returns this value until it is set again.
			Engine.axes[words[1]] = Number(words[2]);
			break;
		case "frames":
			// Each frame runs Start where needed, then Update and LateUpdate, and adds 0.02 s of
			// game time, so 50 frames make 1 s. A level asked for during a frame is built before
			// the next frame.
			for (int i = int.Parse(words[1]); i > 0; i--) {
				Engine.Step();
				LoadAsked();
			}
			break;
		case "move":
			go.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
			break;
		case "show":
			Show(go);
			break;
		default:
			Console.WriteLine("unknown command " + words[0]);
			break;
		}
		// Also builds a level asked for by a sent message, such as a button's OnClick.
		LoadAsked();
	}

	static void LoadAsked () {
		if (Engine.levelToLoad != null) Load(Engine.levelToLoad);
	}

	static float Number (string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Named (string name) {
		// Finds the first object with this name, active or not, whereas GameObject.Find skips
		// inactive objects.
		GameObject go = Engine.objects.Find(o => o.name == name);
		if (go == null) Console.WriteLine("no object " + name);
		return go;
	}

	static string Text (params float[] values) {
		// Up to three decimals without trailing zeros, so 0.55f prints as 0.55 and 2 as 2; two or
		// more values are shown in parentheses, as in (0, 5, 0).
		string text = string.Join(", ", values.Select(v => v.ToString("0.###", CultureInfo.InvariantCulture)));
		return values.Length > 1 ? "(" + text + ")" : text;
	}

	static void Show (GameObject go) {
		Vector3 p = go.transform.position;
		Console.WriteLine(go.name + (go.active ? " active" : " inactive") + " at " + Text(p.x, p.y, p.z));
		foreach (Component c in go.components) {
			// The arms are tried in order, so the specific scripts and components match before the
			// general Behaviour arm. A Transform falls to null and is not printed.
			string state = c switch {
				ThirdPersonController t => "enabled " + t.enabled + ", isActive " + t.isActive,
				Animation a => a.playing == null ? "nothing playing" : "playing " + a.playing.name + ", speed " + Text(a.playing.speed) + ", time " + Text(a.playing.time),
				AudioSource s => s.isPlaying ? "playing" : "silent",
				MeshFilter f => "colours " + string.Join(" ", f.mesh.colors.Select(k => Text(k.r, k.g, k.b, k.a))),
				Camera k => "rect " + Text(k.rect.x, k.rect.y, k.rect.width, k.rect.height) + ", orthographicSize " + Text(k.orthographicSize)
					+ ", backgroundColor " + Text(k.backgroundColor.r, k.backgroundColor.g, k.backgroundColor.b, k.backgroundColor.a) + ", farClipPlane " + Text(k.farClipPlane),
				Behaviour b => "enabled " + b.enabled,
				Collider k => "enabled " + k.enabled,
				_ => null
			};
			if (state != null) Console.WriteLine("  " + c.GetType().Name + ": " + state);
		}
	}
}
