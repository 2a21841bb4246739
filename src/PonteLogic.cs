/*
 * Crossfades the Take 001 clip forward from the start when Mini enters the trigger and backward
 * from its end when Mini leaves. Other objects are ignored, and no state tracks the current
 * direction.
 */
using UnityEngine;

public class PonteLogic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name.Equals("Mini")) {
			transform.animation["Take 001"].speed = 1;
			transform.animation["Take 001"].time = 0;
			transform.animation.CrossFade ("Take 001");
		}
	}
	
	void OnTriggerExit (Collider other) {
		if (other.gameObject.name.Equals("Mini")) {
			transform.animation["Take 001"].speed = -1;
			transform.animation["Take 001"].time = transform.animation["Take 001"].length;
			transform.animation.CrossFade ("Take 001");
		}
	}
}
