/*
 * Eases this object toward openPosition while the linked signal is on, and back toward
 * closedPosition otherwise.
 */
using UnityEngine;

public class slidingdoor : MonoBehaviour {
	public logicobject lo;
	public Vector3 closedPosition;
	public Vector3 openPosition;
	public float doorMoveSpeed = 10.0f;
		
	// Update is called once per frame
	void Update () {
		if(lo.active) {
			// Each frame covers doorMoveSpeed*deltaTime of the remaining gap, e.g. 10*0.02 = 20%,
			// so motion slows near the target.
			transform.position = Vector3.Lerp(transform.position, openPosition,doorMoveSpeed * Time.deltaTime);
		}
		else {
			transform.position = Vector3.Lerp(transform.position,closedPosition,doorMoveSpeed * Time.deltaTime);
		}
	}
	
	void OnDrawGizmosSelected() {
		if(lo != null) {
			Gizmos.color = Color.green;
			Gizmos.DrawLine (transform.position, lo.transform.position);		
		}
	}	
}
