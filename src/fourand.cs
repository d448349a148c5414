/*
 * Four-input AND gate: each frame its signal is on only when all four inputs are on. When the gate
 * is selected in the editor, it draws a yellow line to each assigned input.
 */
using UnityEngine;

public class fourand : logicgate {
	public logicobject lo3;
	public logicobject lo4;
	// Update is called once per frame
	void Update () {
		active = lo1.active && lo2.active && lo3.active && lo4.active;
	}
	
	void OnDrawGizmosSelected() {
		// Lines go only to assigned inputs, so partly wired gates still show their links.
		if(lo1 != null || lo2 != null || lo3 != null || lo4 != null) {
			Gizmos.color = Color.yellow;
			if(lo1 != null) {
				Gizmos.DrawLine (transform.position, lo1.transform.position);		
			}
			if(lo2 != null) {
				Gizmos.DrawLine (transform.position, lo2.transform.position);		
			}
			if(lo3 != null) {
				Gizmos.DrawLine (transform.position, lo3.transform.position);		
			}
			if(lo4 != null) {
				Gizmos.DrawLine (transform.position, lo4.transform.position);		
			}
		}
	}
	
	
}
