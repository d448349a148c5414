/*
 * Each test builds one script on a bare GameObject, wires its inputs, drives it with messages,
 * then compares its state or printed output. On gives an AlwaysOn that is already active, so it
 * serves as an input without Start. Rig adds a Renderer, AudioSource, BoxCollider and a child
 * Light. Send captures what the messages print. Time.deltaTime is one static shared by all tests.
 */
using UnityEngine;
using Xunit;

public class ScriptTests {
	static T Make<T>(float x = 0) where T : Component, new() {
		var component = new GameObject("o").AddComponent<T>();
		component.transform.position = new Vector3(x, 0, 0);
		return component;
	}

	static AlwaysOn On(float x = 0) {
		var input = Make<AlwaysOn>(x);
		input.active = true;
		return input;
	}

	static Light Rig(Component button) {
		button.gameObject.AddComponent<Renderer>();
		button.gameObject.AddComponent<AudioSource>();
		button.gameObject.AddComponent<BoxCollider>();
		var light = Make<Light>();
		light.transform.parent = button.transform;
		return light;
	}

	/// <summary>
	/// A new writer on each call means the result holds only this call's output. A component listed
	/// twice gets the message twice.
	/// </summary>
	static string Send(string message, params Component[] components) {
		var log = new StringWriter();
		Console.SetOut(log);
		foreach (var component in components) component.gameObject.SendMessage(message);
		return log.ToString();
	}

	/// <summary>
	/// The "{x}.0" format matches Vector3's one-decimal output only for whole x.
	/// </summary>
	static string Line(Color color, float x) => $"Gizmo line {color}: (0.0, 0.0, 0.0) to ({x}.0, 0.0, 0.0)\n";

	[Fact]
	public void ButtonIsOnWhilePressed() {
		var b = Make<button>();
		var light = Rig(b);
		Send("Start", b);
		Assert.Equal(("Button pushy push\no: its sound plays\n", true, Color.green, Color.green), (Send("OnTriggerEnter", b), b.active, light.color, b.renderer.material.color));
		Send("OnTriggerExit", b);
		Assert.Equal((false, Color.white, Color.white), (b.active, light.color, b.renderer.material.color));
	}

	[Fact]
	public void StickyButtonTogglesAndMoves() {
		var b = Make<stickybutton>();
		var light = Rig(b);
		// The test expects Start to copy the light's red to the material and raise the button to y
		// 0.2. Each press then flips the button, and it sits at y 0 while on.
		light.color = Color.red;
		Send("Start", b);
		Assert.Equal((Color.red, 0.2f), (b.renderer.material.color, b.transform.position.y));
		foreach (var on in new[] { true, false }) {
			Assert.Equal(("Button pushy toggle\no: its sound plays\n", on, on ? Color.green : Color.red, on ? 0f : 0.2f), (Send("OnTriggerEnter", b), b.active, light.color, b.transform.position.y));
		}
	}

	[Fact]
	public void ToggleStickyButtonFlipsItsTargets() {
		var b = Make<togglestickybutton>();
		var light = Rig(b);
		b.renderer.material.color = Color.red;
		b.toToggle = new logicobject[] { On() };
		Send("Start", b);
		foreach (var on in new[] { true, false }) {
			Send("OnTriggerEnter", b);
			// The target's flip is checked only after an Update. On() starts it true, so the first
			// round expects it false.
			Send("Update", b);
			Assert.Equal((on, !on, on ? Color.green : Color.red), (b.active, b.toToggle[0].active, light.color));
		}
	}

	[Fact]
	public void AlwaysOnIsActiveAfterStart() {
		var power = Make<AlwaysOn>();
		Send("Start", power);
		Assert.True(power.active);
	}

	[Fact]
	public void AndIsActiveWhileBothInputsAre() {
		var gate = Make<and>();
		(gate.lo1, gate.lo2) = (On(), Make<AlwaysOn>());
		Send("Update", gate);
		Assert.False(gate.active);
		gate.lo2.active = true;
		Send("Update", gate);
		Assert.True(gate.active);
	}

	[Fact]
	public void FourAndIsActiveWhileAllFourAre() {
		var gate = Make<fourand>();
		(gate.lo1, gate.lo2, gate.lo3, gate.lo4) = (On(), On(), On(), On());
		Send("Update", gate);
		Assert.True(gate.active);
		gate.lo3.active = false;
		Send("Update", gate);
		Assert.False(gate.active);
	}

	[Fact]
	public void SlidingDoorMovesTowardWhereItsInputSendsIt() {
		var door = Make<slidingdoor>();
		(door.lo, door.openPosition) = (On(), new Vector3(0, 4, 0));
		// At 0.05 s, each Update is expected to close half the gap: y goes from 0 to 2 toward 4,
		// then from 2 to 1 back toward 0.
		Time.deltaTime = 0.05f;
		Send("Update", door);
		Assert.Equal(2f, door.transform.position.y);
		door.lo.active = false;
		Send("Update", door);
		Assert.Equal(1f, door.transform.position.y);
	}

	[Fact]
	public void StretcherGrowsAndShrinksWithinItsBounds() {
		var pillar = Make<Stretcher>();
		(pillar.grower, pillar.shrinker) = (On(), Make<AlwaysOn>());
		Time.deltaTime = 0.5f;
		// At 0.5 s per frame, the scale moves 0.5 each frame. It goes from 1 to 1.5, is capped at
		// 5 after nine more frames, drops to 4.5, then is floored at 1. Throughout, y stays at
		// (scale − 1) / 2.
		foreach (var (frames, scale, y) in new[] { (1, 1.5f, 0.25f), (9, 5f, 2f), (-1, 4.5f, 1.75f), (-9, 1f, 0f) }) {
			(pillar.grower.active, pillar.shrinker.active) = (frames > 0, frames < 0);
			for (int i = 0; i < Math.Abs(frames); i++) Send("Update", pillar);
			Assert.Equal((scale, y), (pillar.transform.localScale.y, pillar.transform.position.y));
		}
	}

	[Fact]
	public void ProxyControllerFollowsNearnessWithinRange() {
		var lift = Make<proxycontroller>();
		(lift.controller, lift.openPosition, lift.range, lift.closeDistance) = (new GameObject("player").transform, new Vector3(0, 2, 0), 10, 2);
		// The expected values ignore the player's y of 9. At horizontal distance 5, 1.25 = 2 × (10
		// − 5) / (10 − 2). At distance 1, inside closeDistance, y is 2. At about 11.3, past range,
		// y stays at 2.
		foreach (var (x, z, y) in new[] { (3f, 4f, 1.25f), (0f, 1f, 2f), (8f, 8f, 2f) }) {
			lift.controller.position = new Vector3(x, 9, z);
			Send("Update", lift);
			Assert.Equal(y, lift.transform.position.y);
		}
	}

	[Fact]
	public void SpinnerTurnsByRotationTimesDeltaTime() {
		var fan = Make<spinner>();
		fan.rotation = new Vector3(0, 90, 0);
		Time.deltaTime = 0.5f;
		// Two Updates of 90 × 0.5 each add 90.
		Send("Update", fan, fan);
		Assert.Equal(90f, fan.transform.eulerAngles.y);
	}

	[Fact]
	public void LoadLevelLoadsTheNextLevel() {
		var exit = Make<LoadLevel>();
		exit.nextLevel = "level2";
		Time.deltaTime = 1;
		// The tuple runs its Sends left to right. Nothing prints through the trigger and four
		// 1-second Updates, and both lines come within the next three.
		Assert.Equal(("", "Level complete. Loading: level2\nWould load level level2\n"), (Send("OnTriggerEnter", exit) + Send("Update", exit, exit, exit, exit), Send("Update", exit, exit, exit)));
	}

	[Fact]
	public void GizmosDrawALineToEachInputThatIsSet() {
		var gate = Make<and>();
		var four = Make<fourand>();
		var door = Make<slidingdoor>();
		var pillar = Make<Stretcher>();
		(gate.lo1, gate.lo2, four.lo3, door.lo, pillar.grower, pillar.shrinker) = (On(1), On(2), On(3), On(4), On(5), On(6));
		// fourand gives one line because only one of its inputs is set. The expected colours are
		// yellow for both gates, green for the door and grower, and red for the shrinker.
		Assert.Equal(Line(Color.yellow, 1) + Line(Color.yellow, 2) + Line(Color.yellow, 3) + Line(Color.green, 4) + Line(Color.green, 5) + Line(Color.red, 6),
			Send("OnDrawGizmosSelected", gate, four, door, pillar));
	}
}
