/*
 * Toggle pad: each trigger entry flips its signal, plays its sound and calls UpdateButtonState,
 * which recolors the pad and shifts it vertically.
 */
using UnityEngine;

public class stickybutton : logicobject {
	public Color onColor = Color.green;
	Color offColor;
	AudioSource audio;
	Light light;
	
	// Use this for initialization
	void Start () {
		light = GetComponentInChildren<Light>();
		// Captured before UpdateButtonState first runs, since the off state reuses this color.
		offColor = light.color;
		audio = GetComponent<AudioSource>();
		UpdateButtonState();
	}
	
	void OnTriggerEnter () {
		active = !active;
		Debug.Log("Button pushy toggle");
		audio.Play();		
		UpdateButtonState();
	}
	
	void UpdateButtonState() {
		float yPosition;
		float yCollider;
		Vector3 newPosition;
		Vector3 newCenter;
		
		if(active) {
			light.color = onColor;
			renderer.material.color = onColor;
			// Shifts are relative to the current height: on lowers it by 0.2, off raises it by
			// 0.2. A pad that starts off is raised 0.2 at Start, and its first press brings it
			// back.
			yPosition = transform.position.y - 0.2f;
			yCollider = transform.position.y + 0.2f;
		}
		else {
			light.color = offColor;
			renderer.material.color = offColor;
			yPosition = transform.position.y + 0.2f;
			yCollider = transform.position.y - 0.2f; 		
		}
	
	newPosition = transform.position;
	newCenter = Vector3.zero;
	GetComponent<BoxCollider>().center = newCenter;
	newCenter.y = yCollider;
	newPosition.y = yPosition;
	transform.position = newPosition;
	}	
}
