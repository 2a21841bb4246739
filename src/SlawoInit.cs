using UnityEngine;

public class SlawoInit : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	// Same idle setup as SlawoAnimLogic.Start, without the walk switching.
	transform.animation["Idle_slawo"].wrapMode = WrapMode.Loop;
	transform.animation.CrossFade("Idle_slawo");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
