// The example level: does the engine's part for one level.
using UnityEngine;

// Make adds every object it builds here, and each SendMessage loop walks this list in creation
// order. Each gate, door and pillar is made after the objects wired into it, so in every frame it
// gets Update after them.
var objects = new List<GameObject>();
// The player is not in objects, so it gets no messages; only the stepping loop near the end moves
// it.
var player = new GameObject("player").transform;
var lift = Make<proxycontroller>("lift", 20);
(lift.controller, lift.closePosition, lift.openPosition, lift.range, lift.closeDistance) = (player, lift.transform.position, new Vector3(20, 3, 0), 8, 2);
var fan = Make<spinner>("fan");
fan.rotation = new Vector3(0, 90, 0);
var plate = Make<button>("plate", 2, true);
var sticky = Make<stickybutton>("sticky", 4, true);
var toggle = Make<togglestickybutton>("switch", 6, true);
var power = Make<AlwaysOn>("power", 6);
toggle.toToggle = new logicobject[] { power };
var gate = Make<and>("gate", 8);
(gate.lo1, gate.lo2) = (plate, sticky);
var door = Make<slidingdoor>("door");
(door.lo, door.openPosition) = (gate, new Vector3(0, 4, 0));
var all = Make<fourand>("all", 12);
(all.lo1, all.lo2, all.lo3, all.lo4) = (plate, sticky, toggle, gate);
var pillar = Make<Stretcher>("pillar", 14);
(pillar.grower, pillar.shrinker) = (all, power);
var exit = Make<LoadLevel>("exit", 16);
exit.nextLevel = "level2";

// All wiring is done before either loop, so Start runs with every link in place.
foreach (var o in objects) o.SendMessage("OnDrawGizmosSelected");
foreach (var o in objects) o.SendMessage("Start");
// At 0.02 s per frame, a 10-frame step covers 0.2 s and the 260-frame step covers 5.2 s.
Time.deltaTime = 0.02f;
Run("on sticky", 10, sticky);
Run("on plate", 10, plate);
Run("on switch", 10, toggle);
Run("off plate", 10, plate, "OnTriggerExit");
Run("on switch again", 10, toggle);
// The player stands at x 10, 13, 16 and 19 for one frame each, ending 1 short of the lift's x of
// 20.
for (player.position = new Vector3(10, 0, 0); player.position.x < 20; player.position += new Vector3(3, 0, 0)) Run($"player at {player.position}", 1);
Run("at the exit, 5 s", 260, exit);

T Make<T>(string name, float x = 0, bool pressable = false) where T : Component, new() {
	var o = new GameObject(name);
	o.transform.position = new Vector3(x, 0, 0);
	if (pressable) {
		o.AddComponent<Renderer>();
		o.AddComponent<AudioSource>();
		o.AddComponent<BoxCollider>();
		// The light is a separate object left out of objects, so it gets no messages. Its parent
		// link lets GetComponentInChildren reach it.
		new GameObject(name + " light").AddComponent<Light>().transform.parent = o.transform;
	}
	objects.Add(o);
	return o.AddComponent<T>();
}

void Run(string step, int frames, Component touched = null, string message = "OnTriggerEnter") {
	// The touch message is sent once, before the frames, not once per frame.
	touched?.gameObject.SendMessage(message);
	for (int i = 0; i < frames; i++) {
		foreach (var o in objects) o.SendMessage("Update");
	}
	Console.WriteLine($"{step}: power {power.active}, gate {gate.active}, all {all.active}; door {door.transform.position}, lift {lift.transform.position}, pillar {pillar.transform.localScale.y}, fan {fan.transform.eulerAngles}");
}
