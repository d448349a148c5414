using UnityEngine;

public class spinner : MonoBehaviour {
	public Vector3 rotation;
	// Update is called once per frame
	void Update () {
		// rotation is in degrees per second per axis, scaled by frame time.
		transform.eulerAngles += rotation*Time.deltaTime;
	}
}
