/*
 * When something enters its trigger, waits five seconds, logs, then loads the scene named by
 * nextLevel.
 */
using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour {
	public string nextLevel;
	
	IEnumerator wait() {
		yield return new WaitForSeconds(5.0f);
	}
	
	IEnumerator OnTriggerEnter() {
		yield return wait();
		Debug.Log("Level complete. Loading: " + nextLevel);
		Application.LoadLevel(nextLevel);
	}
}
