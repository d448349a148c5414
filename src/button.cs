/*
 * Momentary pad: while a trigger collider is inside, it shows onColor on its child light and
 * material, plays its sound and reports active; when the collider leaves, it restores offColor and
 * clears the signal.
 */
using UnityEngine;

public class button : logicobject {
	public Color offColor = Color.white;
	public Color onColor = Color.green;
	AudioSource audio;
	Material offMat;
	Light light;
	
	void Start () {
		light = GetComponentInChildren<Light>();
		offMat = renderer.material;
		audio = GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter () {
		light.color = onColor;
		Debug.Log("Button pushy push");
		renderer.material.color = onColor;
		audio.Play();
		active = true;
	}
	
	
	
	void OnTriggerExit () {
		light.color = offColor;
		renderer.material.color = offColor;
		active = false;
	}
}
