/*
 * Animates the first child's prova clip, playing it forward from the start when Idraulico enters
 * the trigger and in reverse from the clip's end when it leaves. The child must hold an Animation
 * with that clip.
 */
using UnityEngine;

public class PlayAnim : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other)  {
		if (other.gameObject.name == "Idraulico")
		{
			transform.GetChild(0).animation["prova"].speed = 1;
			transform.GetChild(0).animation["prova"].time = 0;
			transform.GetChild(0).animation.Play("prova");
		}
	}
	
	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.name == "Idraulico")
		{
			transform.GetChild(0).animation["prova"].speed = -1;
			transform.GetChild(0).animation["prova"].time = transform.GetChild(0).animation["prova"].length;
			transform.GetChild(0).animation.Play("prova");
		}
	}

}
