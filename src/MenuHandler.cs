/*
 * Loads GameScene on start, and on credits or back switches which of panel1 and panel2 is active.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {
	
	public GameObject panel1, panel2;
	
	public void startClick () {
			Application.LoadLevel("GameScene");
	}

	public void creditsClick () {
			panel2.SetActiveRecursively(true);
			panel1.SetActiveRecursively(false);
	}
	
	public void backClick () {
			panel2.SetActiveRecursively(false);
			panel1.SetActiveRecursively(true);
	}
}
