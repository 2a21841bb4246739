/*
 * Any trigger entry plays this object's audio and bridge's animation.
 */
using UnityEngine;

public class ControlBridge : MonoBehaviour {

	public GameObject bridge;
	
	public void OnTriggerEnter(Collider other) {
		audio.Play();
		bridge.animation.Play();
	}
}
