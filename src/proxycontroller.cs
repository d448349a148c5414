/*
 * Moves this object between two fixed positions by the controller's horizontal distance, ignoring
 * height.
 */
using UnityEngine;

public class proxycontroller : MonoBehaviour {	
	
	public Vector3 closePosition;
	public Vector3 openPosition;
	public Transform controller;
	public float range;
	public float closeDistance;
	
	public void Update () {
		float distance = Vector2.Distance(new Vector2(controller.position.x, controller.position.z), new Vector2(transform.position.x, transform.position.z));
		if (distance <= closeDistance) {
			transform.position = openPosition;
		} else if (distance < range) {
			// Fraction is 1 at closeDistance and 0 at range; e.g. range 10, closeDistance 2,
			// distance 6 gives 4/8 = 0.5, halfway.
			float dif = ((range - distance)/(range - closeDistance)); 
			Debug.Log(dif);
			transform.position = closePosition + dif*(openPosition - closePosition);
		}
	}
}
