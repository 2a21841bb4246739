/*
 * Loops the idle clip from the start. Each frame it cross-fades to the walk clip while W, A, S or
 * D is held or either movement axis is nonzero, and back to idle otherwise.
 */
using UnityEngine;

public class SlawoAnimLogic : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
		transform.animation["Idle_slawo"].wrapMode = WrapMode.Loop;
		transform.animation.CrossFade("Idle_slawo");
	}
	
	void Update ()
	{
		
		if(Input.GetKey(KeyCode.W)||Input.GetKey(KeyCode.S)||Input.GetKey(KeyCode.A)||Input.GetKey(KeyCode.D)||(Input.GetAxis("Horizontal")!=0 )||(Input.GetAxis("Vertical")!=0)){
			transform.animation.CrossFade("walk_slawo");
		}else{
			transform.animation.CrossFade("Idle_slawo");
		}
		
	}
}
