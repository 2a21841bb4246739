/*
 * Plays the Take 001 clip forward when Maxi enters and backward from its end when Mini enters.
 * distrutto remembers the last direction, so a repeat entry by the same object does nothing.
 */
using UnityEngine;

public class DestroyableLogic : MonoBehaviour {

private bool distrutto;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "Mini")
		{
			 if(distrutto)
			{
			transform.animation["Take 001"].speed = -1;
			transform.animation["Take 001"].time = transform.animation["Take 001"].length;
			transform.animation.CrossFade ("Take 001");
			distrutto = !distrutto;
			}	
		}
		else if(other.gameObject.name == "Maxi")
		{
			if(!distrutto)
			{
			transform.animation["Take 001"].speed = 1;
			transform.animation["Take 001"].time = 0;
			transform.animation.CrossFade ("Take 001");
			distrutto = !distrutto;
			}
		}
	}

}
