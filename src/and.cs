using UnityEngine;

public class and : logicgate {
	// Update is called once per frame
	void Update () {
		// Recomputed every frame; lo1 and lo2 must both be assigned.
		active = lo1.active && lo2.active;
	}
}
