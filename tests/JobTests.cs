// One test a job of shared/JOBS.md, each driven through the example host's scenes and commands.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	public JobTests () {
		Engine.keys.Clear();
		Engine.axes.Clear();
	}

	static GameObject Get (string name) {
		return Engine.objects.Find(go => go.name == name);
	}

	static void Run (params string[] lines) {
		foreach (string line in lines) Program.Run(line);
	}

	// The first has control, the second not.
	static void AssertControl (string controlling, string other) {
		foreach (string name in new[] { controlling, other }) {
			GameObject go = Get(name);
			bool on = name == controlling;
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
		Run("hold X", "frames 1");
		AssertControl("Maxi", "Mini");
		Assert.True(Get("Maxi").GetComponent<SlawoAnimLogic>().enabled);
		Assert.False(Get("Mini").GetComponent<KiwiAnimLogic>().enabled);
		Run("frames 49");
		AssertControl("Maxi", "Mini");
		Run("frames 1");
		AssertControl("Mini", "Maxi");
		Assert.False(Get("Maxi").GetComponent<SlawoAnimLogic>().enabled);
		Assert.True(Get("Mini").GetComponent<KiwiAnimLogic>().enabled);
	}
}
