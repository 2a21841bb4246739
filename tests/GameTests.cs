// Tests of the game, each driven through the example host's scenes and commands.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests share the static Engine and Console, so parallel runs are turned off above. Load does
/// not clear held keys or axes, so the constructor does.
/// </summary>
public class GameTests {
	public GameTests () {
		Engine.keys.Clear();
		Engine.axes.Clear();
	}

	/// <summary>
	/// Finds objects whether or not they are active, unlike GameObject.Find.
	/// </summary>
	static GameObject Get (string name) {
		return Engine.objects.Find(go => go.name == name);
	}

	/// <summary>
	/// A level asked for by any line is built before the next line runs. Exceptions are not caught
	/// here, so they fail the test.
	/// </summary>
	static void Run (params string[] lines) {
		foreach (string line in lines) Program.Run(line);
	}

	/// <summary>
	/// Speed and time are compared exactly, since the stub never advances time and they hold just
	/// what the scripts set.
	/// </summary>
	static void AssertClip (string name, string clip, float speed, float time) {
		AnimationState playing = Get(name).animation.playing;
		Assert.Equal(clip, playing.name);
		Assert.Equal(speed, playing.speed);
		Assert.Equal(time, playing.time);
	}

	// Only who plays the clip: forwards from 0 on entering, backwards from its end on leaving.
	static void AssertEnterAndExit (string trigger, string holder, string clip, string who, string other) {
		// The other object enters first and must start nothing; later, its exit must leave the
		// playing clip untouched.
		Run("send " + trigger + " OnTriggerEnter " + other);
		Assert.Null(Get(holder).animation.playing);
		Run("send " + trigger + " OnTriggerEnter " + who);
		AssertClip(holder, clip, 1, 0);
		Run("send " + trigger + " OnTriggerExit " + other);
		AssertClip(holder, clip, 1, 0);
		Run("send " + trigger + " OnTriggerExit " + who);
		// Reversed means speed -1 from time 2, the length that Program.Clips gives every clip.
		AssertClip(holder, clip, -1, 2);
	}

	/// <summary>
	/// When credits is true, the credits panel and its buttons are active and the main panel and
	/// its buttons are not. Children are checked too, since activation goes down from each panel.
	/// </summary>
	static void AssertPanels (bool credits) {
		foreach (string name in new[] { "Panel2", "Back", "Back1" }) Assert.Equal(credits, Get(name).active);
		foreach (string name in new[] { "Panel1", "StartGame", "Credits" }) Assert.Equal(!credits, Get(name).active);
	}

	[Fact]
	public void CreditsAndBack () {
		Program.Load("NGUIProva");
		// One frame runs each script's Start before the first click.
		Run("frames 1", "send Credits OnClick");
		AssertPanels(true);
		Run("send Back OnClick");
		AssertPanels(false);
		// The menu's own methods, sent directly, must switch the panels just as the buttons do.
		Run("send Menu creditsClick");
		AssertPanels(true);
		Run("send Menu backClick");
		AssertPanels(false);
	}

	[Fact]
	public void StartTheGame () {
		Program.Load("NGUIProva");
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// If the button's click already loads GameScene, Menu no longer exists for the second line
		// and that line is dropped, so either path meets the test.
		Run("send StartGame OnClick", "send Menu startClick");
		Assert.Contains("Start Click!", output.ToString());
		Assert.Equal("GameScene", Program.level);
	}

	[Fact]
	public void MenuIdle () {
		Program.Load("NGUIProva");
		Run("frames 1");
		Assert.Equal(WrapMode.Loop, Get("Slawo").animation["Idle_slawo"].wrapMode);
		Assert.Equal("Idle_slawo", Get("Slawo").animation.playing.name);
	}

	// The first has control, the second not.
	static void AssertControl (string controlling, string other) {
		foreach (string name in new[] { controlling, other }) {
			GameObject go = Get(name);
			bool on = name == controlling;
			// Control means the camera script and the controller collider are enabled and isActive
			// is set; the other character has all three off.
			Assert.Equal(on, go.GetComponent<ThirdPersonCamera>().enabled);
			Assert.Equal(on, go.GetComponent<CharacterController>().enabled);
			Assert.Equal(on, go.GetComponent<ThirdPersonController>().isActive);
		}
	}

	[Fact]
	public void SwitchCharacter () {
		Program.Load("GameScene");
		Run("frames 1");
		AssertControl("Mini", "Maxi");
		// Holding X through one frame hands control to Maxi and swaps which animation script runs.
		Run("hold X", "frames 1");
		AssertControl("Maxi", "Mini");
		Assert.True(Get("Maxi").GetComponent<SlawoAnimLogic>().enabled);
		Assert.False(Get("Mini").GetComponent<KiwiAnimLogic>().enabled);
		// With X still held, 49 more frames (0.98 s) keep Maxi in control. The next frame, 50
		// frames or 1 s after the switch, returns control to Mini.
		Run("frames 49");
		AssertControl("Maxi", "Mini");
		Run("frames 1");
		AssertControl("Mini", "Maxi");
		Assert.False(Get("Maxi").GetComponent<SlawoAnimLogic>().enabled);
		Assert.True(Get("Mini").GetComponent<KiwiAnimLogic>().enabled);
		foreach (string key in new[] { "JoystickButton2", "JoystickButton18" }) {
			Program.Load("GameScene");
			// The static instance must point at the handler of the scene just loaded, not the one
			// from before.
			Assert.Same(Get("PlayerHandler").GetComponent<PlayerHandler>(), PlayerHandler.instance);
			// Set before the first frame, this makes Maxi the starting character.
			Get("PlayerHandler").GetComponent<PlayerHandler>().miniIsActive = false;
			Run("release X", "frames 1");
			AssertControl("Maxi", "Mini");
			// The button is released after one frame so that it does not carry into the next pass.
			Run("hold " + key, "frames 1", "release " + key);
			AssertControl("Mini", "Maxi");
		}
	}

	static void AssertWalking (bool walking) {
		Assert.Equal(walking ? "walk_kiwi" : "Idle_kiwi", Get("Mini").animation.playing.name);
		Assert.Equal(walking ? "walk_slawo" : "Idle_slawo", Get("Maxi").animation.playing.name);
	}

	[Fact]
	public void WalkAndIdle () {
		Program.Load("GameScene");
		Run("frames 1");
		AssertWalking(false);
		Assert.Equal(WrapMode.Loop, Get("Mini").animation["Idle_kiwi"].wrapMode);
		Run("hold W", "frames 1");
		AssertWalking(true);
		// A negative axis counts as walking, just as a held key does.
		Run("release W", "axis Vertical -1", "frames 1");
		AssertWalking(true);
		Run("axis Vertical 0", "frames 1");
		AssertWalking(false);
	}

	[Fact]
	public void MinisBridge () {
		Program.Load("GameScene");
		AssertEnterAndExit("Ponte", "Ponte", "Take 001", "Mini", "Maxi");
	}

	[Fact]
	public void BridgeSwitch () {
		Program.Load("GameScene");
		Run("send BridgeSwitch OnTriggerEnter Crate");
		Assert.True(Get("BridgeSwitch").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("Take 001", Get("Bridge").animation.playing.name);
	}

	[Fact]
	public void Falling () {
		Program.Load("GameScene");
		// All three are dropped to y -50, so any return to the spawn height shows.
		Run("move Mini 0 -50 0", "move Maxi 0 -50 0", "move Crate 0 -50 0");
		Run("send DeathFall OnTriggerEnter Mini", "send DeathFall OnTriggerEnter Maxi", "send DeathFall OnTriggerEnter Crate");
		Assert.Equal(5, Get("Mini").transform.position.y);
		Assert.Equal(5, Get("Maxi").transform.position.y);
		Assert.Equal(-50, Get("Crate").transform.position.y);
		// With miniOnly set, Maxi is no longer returned, while Mini still is.
		Get("DeathFall").GetComponent<DeathFall>().miniOnly = true;
		Run("move Mini 0 -50 0", "move Maxi 0 -50 0");
		Run("send DeathFall OnTriggerEnter Mini", "send DeathFall OnTriggerEnter Maxi");
		Assert.Equal(5, Get("Mini").transform.position.y);
		Assert.Equal(-50, Get("Maxi").transform.position.y);
	}

	[Fact]
	public void Destroyables () {
		Program.Load("GameScene");
		Run("send Destroyable OnTriggerEnter Mini");
		Assert.Null(Get("Destroyable").animation.playing);
		Run("send Destroyable OnTriggerEnter Maxi");
		AssertClip("Destroyable", "Take 001", 1, 0);
		// Time is set by hand, since the stub never advances it.
		Get("Destroyable").animation["Take 001"].time = 1;
		Run("send Destroyable OnTriggerEnter Maxi");
		// Maxi entering while the clip plays forwards leaves speed and time as they were.
		AssertClip("Destroyable", "Take 001", 1, 1);
		Run("send Destroyable OnTriggerEnter Mini");
		// Mini reverses the clip from its end, time 2.
		AssertClip("Destroyable", "Take 001", -1, 2);
		Get("Destroyable").animation["Take 001"].time = 1;
		Run("send Destroyable OnTriggerEnter Mini");
		// Mini entering while the clip already runs backwards keeps time 1 instead of jumping to
		// the end.
		AssertClip("Destroyable", "Take 001", -1, 1);
	}

	[Fact]
	public void EndOfTheLevel () {
		Program.Load("GameScene");
		Camera cam = Get("MainCamera").GetComponent<Camera>();
		Run("send End OnTriggerEnter Crate");
		// A crate entering leaves the camera's default far clip plane of 1000.
		Assert.Equal(1000, cam.farClipPlane);
		Run("send End OnTriggerEnter Mini");
		Assert.Equal(Color.white, cam.backgroundColor);
		Assert.Equal(500.5, cam.farClipPlane, 2);
		// 49 frames (0.98 s) stay in GameScene; the 50th frame, 1 s after Mini entered, brings
		// back the menu scene.
		Run("frames 49");
		Assert.Equal("GameScene", Program.level);
		Run("frames 1");
		Assert.Equal("NGUIProva", Program.level);
	}

	static void AssertCrate (float rgb) {
		// Each vertex must be grey of this value with alpha 1, as the three-value Color
		// constructor gives.
		foreach (Color colour in Get("Crate").GetComponent<MeshFilter>().mesh.colors) Assert.Equal(new Color(rgb, rgb, rgb), colour);
	}

	[Fact]
	public void ColourZone () {
		Program.Load("GameScene");
		Run("send Zone OnTriggerEnter Mini", "send Zone OnTriggerEnter Crate");
		// From the starting 0.5, entering brings the crate to 0 and leaving brings it to 1; with
		// add false, the two swap.
		AssertCrate(0);
		Run("send Zone OnTriggerExit Mini", "send Zone OnTriggerExit Crate");
		AssertCrate(1);
		Get("Zone").GetComponent<InZone>().add = false;
		Run("send Zone OnTriggerExit Crate");
		AssertCrate(0);
		Run("send Zone OnTriggerEnter Crate");
		AssertCrate(1);
	}

	static void AssertMorph (bool enabled, float vertex) {
		GameObject morph = Get("Morph");
		Assert.Equal(enabled, morph.GetComponent<InZoneMini>().enabled);
		Assert.Equal(enabled, morph.GetComponent<SphereCollider>().enabled);
		// The middle vertex's red, to three decimals.
		Assert.Equal(vertex, morph.GetComponent<MeshFilter>().mesh.colors[1].r, 3);
	}

	[Fact]
	public void MorphZone () {
		Program.Load("GameScene");
		// Mini itself entering enables nothing; only a morphing sphere does.
		Run("send MorphZone OnTriggerEnter Mini");
		AssertMorph(false, 0.5f);
		Run("send MorphZone OnTriggerEnter MorphingSphereMini", "send Morph OnTriggerStay MorphingSphereMini", "frames 1");
		// One frame with Mini's sphere staying lifts the middle vertex from 0.5 to 0.55, and a
		// frame with no stay message keeps it there.
		AssertMorph(true, 0.55f);
		Run("frames 1");
		AssertMorph(true, 0.55f);
		Run("send Morph OnTriggerStay MorphingSphereMaxi", "frames 1");
		// Maxi's sphere staying alone brings the vertex back to 0.5.
		AssertMorph(true, 0.5f);
		Run("move MorphingSphereMaxi 1 0 0", "send Morph OnTriggerStay MorphingSphereMini", "send Morph OnTriggerStay MorphingSphereMaxi", "frames 1");
		AssertMorph(true, 0.45f);
		// Ten more frames with Mini's sphere take the first vertex to full white.
		for (int i = 0; i < 10; i++) Run("send Morph OnTriggerStay MorphingSphereMini", "frames 1");
		Assert.Equal(new Color(1, 1, 1), Get("Morph").GetComponent<MeshFilter>().mesh.colors[0]);
		Run("send MorphZone OnTriggerExit MorphingSphereMini");
		AssertMorph(false, 0.95f);
	}

	[Fact]
	public void Doors () {
		Program.Load("GameScene");
		Run("send DoorSwitch OnTriggerEnter Crate");
		Assert.True(Get("DoorSwitch").GetComponent<AudioSource>().isPlaying);
		// Find skips inactive objects, so null means Doors has left the scene or been deactivated.
		Assert.Null(GameObject.Find("Doors"));
	}

	[Fact]
	public void Pipe () {
		Program.Load("GameScene");
		// The valve under the pipe holds the clip; Idraulico starts it, and the crate does not.
		AssertEnterAndExit("Pipe", "Valve", "prova", "Idraulico", "Crate");
	}

	[Fact]
	public void ViewportCamera () {
		Program.Load("NGUIProva");
		Run("frames 1");
		Camera cam = Get("Viewport").GetComponent<Camera>();
		// These ratios are the corner pixels over the 800×600 screen: 200/800 = 0.25, 150/600 =
		// 0.25, 400/800 = 0.5 and 300/600 = 0.5.
		Assert.Equal(0.25, cam.rect.x, 3);
		Assert.Equal(0.25, cam.rect.y, 3);
		Assert.Equal(0.5, cam.rect.width, 3);
		Assert.Equal(0.5, cam.rect.height, 3);
		Assert.Equal(0.5, cam.orthographicSize, 3);
	}
}
