// Plays the engine's part: builds a scene of the five traps, calls Start on each, then Update
// frame by frame, and prints each flames that a frame spawned. Trap 2 is switched off for a while.
using UnityEngine;

GameObject fx = new GameObject("Flames");
System.Type[] kinds = { typeof(FireTrapTimed), typeof(FireTrap1), typeof(FireTrap2), typeof(FireTrap3), typeof(FireTrap4) };
GameObject[] traps = new GameObject[kinds.Length];
for (int i = 0; i < kinds.Length; i++) {
	traps[i] = new GameObject(kinds[i].Name);
	traps[i].transform.position = new Vector3(i * 4, i, 0);
	traps[i].AddComponent<Collider>().bounds.size = new Vector3(1, 2, 1);
	dynamic script = traps[i].AddComponent(kinds[i]);
	script.resetTime = 3f;
	script.timeToFire = 1f;
	script.fireTrapFX = fx;
	traps[i].SendMessage("Start");
	System.Console.WriteLine(kinds[i].Name + " at " + traps[i].transform.position);
}

Time.deltaTime = 0.5f;
for (int frame = 1; frame <= 16; frame++) {
	if (frame == 5 || frame == 9) {
		TrapControl.trap2Off = frame == 5;
		System.Console.WriteLine(frame * Time.deltaTime + " s: trap2Off = " + TrapControl.trap2Off);
	}
	int before = Object.FindObjectsOfType(typeof(GameObject)).Length;
	foreach (GameObject trap in traps) {
		trap.SendMessage("Update");
	}
	Object[] scene = Object.FindObjectsOfType(typeof(GameObject));
	for (int i = before; i < scene.Length; i++) {
		System.Console.WriteLine(frame * Time.deltaTime + " s: " + scene[i].name + " at " + ((GameObject)scene[i]).transform.position);
	}
}
