/*
 * Grows or shrinks this object's height while the grower or shrinker signal is on, within minSize
 * and maxSize; with both on and the size between the limits, the two steps cancel out.
 */
using UnityEngine;

public class Stretcher : MonoBehaviour {

	public logicobject grower;
	public logicobject shrinker;
	public float growSpeed = 1.0f;
	public float maxSize = 5.0f;
	public float minSize = 1.0f;
	
	void Update () {
		Vector3 newScale = transform.localScale;
		Vector3 newPosition = transform.position;
		if(grower.active) {
			if(transform.localScale.y < maxSize) {
				newScale.y += growSpeed * Time.deltaTime;
				// Position rises by half the growth, so the bottom stays put for a unit-tall mesh
				// centered on its pivot; e.g. growSpeed 1 and deltaTime 0.1 add 0.1 scale and 0.05
				// height.
				newPosition.y += 0.5f * growSpeed * Time.deltaTime;
			}
		}
		if(shrinker.active) {
			if(transform.localScale.y > minSize) {
				newScale.y -= growSpeed * Time.deltaTime;
				newPosition.y -= 0.5f * growSpeed * Time.deltaTime;
			}
		}
		transform.localScale = newScale;
		transform.position = newPosition;
		
	}
	
	void OnDrawGizmosSelected() {
		if(grower != null && shrinker != null) {
			Gizmos.color = Color.green;
			Gizmos.DrawLine (transform.position, grower.transform.position);		
			Gizmos.color = Color.red;
			Gizmos.DrawLine (transform.position, shrinker.transform.position);		
		}
	}
}
