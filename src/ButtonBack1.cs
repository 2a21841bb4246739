using UnityEngine;

public class ButtonBack1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	void OnClick () {
	}
}
