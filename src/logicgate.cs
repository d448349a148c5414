/*
 * Base for gates with two inputs, lo1 and lo2; when selected in the editor, it draws a yellow line
 * to each assigned input.
 */
using UnityEngine;

public abstract class logicgate : logicobject {

	public logicobject lo1;
	public logicobject lo2;
	
	
	void OnDrawGizmosSelected() {
		if(lo1 != null || lo2 != null) {
			Gizmos.color = Color.yellow;
			if(lo1 != null) {
				Gizmos.DrawLine (transform.position, lo1.transform.position);		
			}
			if(lo2 != null) {
				Gizmos.DrawLine (transform.position, lo2.transform.position);		
			}
		}
	}
}
