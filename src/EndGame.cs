/*
 * When a Player-tagged collider enters, whitens the camera background, pulls in its far clip plane
 * and loads NGUIProva after one second.
 */
using UnityEngine;
using System.Collections;

public class EndGame : MonoBehaviour {
	
	public Camera cam;
	
	public void OnTriggerEnter(Collider col) {
		if(col.tag=="Player") {
			StartCoroutine("end");
			cam.backgroundColor=Color.white;
			// Subtracts i/1000 for each i from 0 to 999, 499.5 units in all.
			for(int i=0; i<1000; i++) {
				cam.farClipPlane-=i/1000f;	
			}
		}	
	}
	
	public IEnumerator end() {
		yield return new WaitForSeconds(1);
		Application.LoadLevel("NGUIProva");	
	}
}
