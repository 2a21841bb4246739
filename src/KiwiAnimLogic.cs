using UnityEngine;

public class KiwiAnimLogic : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
		// Loop mode so idle keeps playing while no input arrives.
		transform.animation["Idle_kiwi"].wrapMode = WrapMode.Loop;
		transform.animation.CrossFade("Idle_kiwi");
	}
	
	void Update ()
	{
		
		// Any movement key or nonzero axis counts as walking.
		if(Input.GetKey(KeyCode.W)||Input.GetKey(KeyCode.S)||Input.GetKey(KeyCode.A)||Input.GetKey(KeyCode.D)||(Input.GetAxis("Horizontal")!=0 )||(Input.GetAxis("Vertical")!=0)){
			transform.animation.CrossFade("walk_kiwi");
		}else{
			transform.animation.CrossFade("Idle_kiwi");
		}
		
	}
}
