/*
 * Base for signal sources: a public on/off flag that other components read each frame.
 */
using UnityEngine;

public abstract class logicobject : MonoBehaviour {

	public bool active;
}
