/*
 * Any trigger entry plays this object's audio and destroys doors.
 */
using UnityEngine;

public class OpenDoors : MonoBehaviour {

public GameObject doors;

	public void OnTriggerEnter(Collider col) {
		audio.Play();
		Destroy(doors);
	}

}
