/*
 * On click, hides Panel2 and shows Panel1, both found by name in Start.
 */
using UnityEngine;

public class ButtonBack : MonoBehaviour {

	private GameObject panel1, panel2;
	// Use this for initialization
	void Start () {
		panel1 = GameObject.Find("Panel1");
		panel2 = GameObject.Find("Panel2");
	}
	
	void OnClick () {
			panel2.SetActiveRecursively(false);
			panel1.SetActiveRecursively(true);
	}
}
