/*
 * Recolors the mesh of each object entering the trigger and restores it on exit, ignoring objects
 * tagged Player or Destroyable. With add true, every vertex's RGB becomes 0 inside and 1 after
 * leaving; with add false the two values swap. collList holds the colliders currently inside.
 */
using UnityEngine;
using System.Collections;

public class InZone : MonoBehaviour {
	public bool add=true;
	ArrayList collList = new ArrayList();
	private Color addit = new Color(0.05f,0.05f,0.05f);

	void OnTriggerEnter (Collider other)
	{
		if (!other.tag.Equals("Player") && !other.tag.Equals("Destroyable")) {
			
		
			// The entering object needs a MeshFilter, and vertex alpha is left unchanged.
			Mesh mesh=other.gameObject.GetComponent<MeshFilter>().mesh;
			Color[] meshColors = mesh.colors;
				
			for(int i=0; i< meshColors.Length; i++)
			{
				meshColors[i].r = meshColors[i].g = meshColors[i].b = add? 0: 1;
			}
			mesh.colors = meshColors;
			collList.Add(other);
		}
	}
	
	void OnTriggerExit (Collider other)
	{
		if (other.tag.Equals("Player") || other.tag.Equals("Destroyable")) return;
		Mesh mesh=other.gameObject.GetComponent<MeshFilter>().mesh;
		Color[] meshColors = mesh.colors;
		for(int i=0; i< meshColors.Length; i++)
		{
			meshColors[i].r = meshColors[i].g = meshColors[i].b = add? 1:0;
		}
		mesh.colors = meshColors;
		collList.Remove(other);
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
