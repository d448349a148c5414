/*
 * Toggle pad: on each trigger entry it flips its own signal and that of every object in toToggle,
 * and it repaints its light and material each frame from its state.
 */
using UnityEngine;

public class togglestickybutton : logicobject {
	public Color onColor = Color.green;
	Color offColor;
	public logicobject[] toToggle;
	AudioSource audio;
	Material offMat;
	Light light;
	
	void Start () {
		light = GetComponentInChildren<Light>();
		offMat = renderer.material;
		// The off state returns to the material's starting color.
		offColor = renderer.material.color;
		audio = GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter () {
		active = !active;
		Debug.Log("Button pushy toggle");
		audio.Play();
		foreach(logicobject lo in toToggle) {
			lo.active = !lo.active;
		}
	}
	
	void Update() {
		if(active) {
			light.color = onColor;
			renderer.material.color = onColor;
		}
		else {
			light.color = offColor;
			renderer.material.color = offColor;
		}
	}	
}
