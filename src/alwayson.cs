/*
 * Constant source: sets its signal on at Start and never clears it.
 */
using UnityEngine;

public class AlwaysOn : logicobject {

	void Start () {
		active = true;
	}
}
