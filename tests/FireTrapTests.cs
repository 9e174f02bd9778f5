// Plays the engine's part as the example does, through the real scripts on the stand-in.
// TrapControl and the scene are static, so the tests stay in one class and run one at a time.
using System.Linq;
using UnityEngine;
using Xunit;

public class FireTrapTests {

	static GameObject Trap (System.Type kind, float resetTime, float timeToFire) {
		GameObject trap = new GameObject("Trap");
		trap.transform.position = new Vector3(3, 1, 0);
		trap.AddComponent<Collider>().bounds.size = new Vector3(1, 4, 1);
		dynamic script = trap.AddComponent(kind);
		script.resetTime = resetTime;
		script.timeToFire = timeToFire;
		script.fireTrapFX = new GameObject("Flames");
		trap.SendMessage("Start");
		Time.deltaTime = 0.5f;
		return trap;
	}

	// Runs frames of Update on the trap and returns what they spawned.
	static GameObject[] Run (GameObject trap, int frames) {
		int before = Object.FindObjectsOfType(typeof(GameObject)).Length;
		for (int i = 0; i < frames; i++) {
			trap.SendMessage("Update");
		}
		return Object.FindObjectsOfType(typeof(GameObject)).Skip(before).Cast<GameObject>().ToArray();
	}

	static void Switch (string name, bool on) {
		typeof(TrapControl).GetField(name).SetValue(null, on);
	}

	[Fact]
	public void TimedTrapFiresOnceAtTimeToFireEachResetTime () {
		GameObject trap = Trap(typeof(FireTrapTimed), 3, 1);
		Assert.Empty(Run(trap, 1));
		GameObject flames = Assert.Single(Run(trap, 1));
		Assert.Equal("Flames(Clone)", flames.name);
		Assert.Equal(new Vector3(3, 4, 0), flames.transform.position);
		Assert.Empty(Run(trap, 5));
		Assert.Single(Run(trap, 1));
	}

	[Theory]
	[InlineData(typeof(FireTrap1), "trap1Off", "trap2Off")]
	[InlineData(typeof(FireTrap2), "trap2Off", "trap3Off")]
	[InlineData(typeof(FireTrap3), "trap3Off", "trap4Off")]
	[InlineData(typeof(FireTrap4), "trap4Off", "trap1Off")]
	public void OwnSwitchPausesTheTimerFromTheNextFrameAndClearingItResumes (System.Type kind, string own, string other) {
		try {
			GameObject trap = Trap(kind, 4, 2);
			Switch(other, true);
			Assert.Empty(Run(trap, 3));
			Switch(own, true);
			Assert.Equal(new Vector3(3, 4, 0), Assert.Single(Run(trap, 1)).transform.position);
			Assert.Empty(Run(trap, 12));
			Switch(own, false);
			// One frame more paused, then 2 s from elapsed 2 to resetTime and 2 s to timeToFire.
			Assert.Empty(Run(trap, 8));
			Assert.Single(Run(trap, 1));
		} finally {
			Switch(own, false);
			Switch(other, false);
		}
	}
}
