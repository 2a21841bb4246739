/*
 * Moves an entering object named Mini, or Maxi unless miniOnly is set, to spawnPoint.
 */
using UnityEngine;

public class DeathFall : MonoBehaviour {

	public Transform spawnPoint;
	public bool miniOnly;
	
	public void OnTriggerEnter(Collider other) {
		if (other.name.Equals("Mini") || (!miniOnly && other.name.Equals("Maxi"))) {
			other.transform.position = spawnPoint.position;
		}
	}
}
