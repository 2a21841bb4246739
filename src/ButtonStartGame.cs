using UnityEngine;

public class ButtonStartGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {
				Debug.Log ("Start Click!");
	}
	
}
