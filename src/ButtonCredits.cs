/*
 * On click, shows Panel2 and hides Panel1, both found by name once in Start.
 */
using UnityEngine;

public class ButtonCredits : MonoBehaviour {
	
	private GameObject panel1,panel2;
	// Use this for initialization
	void Start () {
		panel1 = GameObject.Find("Panel1");
		panel2 = GameObject.Find("Panel2");
	}
	
	void OnClick () {
		panel2.SetActiveRecursively(true);
		panel1.SetActiveRecursively(false);
	}
}
