using UnityEngine; 

/// <summary>
/// Turns its child spheres on while an object tagged SpherePlayers is inside, and off when the
/// last one leaves.
/// </summary>
public class trigger_zone : MonoBehaviour
{
	private int spheresInside; 
	
	void OnTriggerEnter(Collider col)
	{
		// spheresInside counts the spheres in the zone, so only the first enter and the last exit run
		// the loop.
		if (col.tag.Equals ("SpherePlayers") && spheresInside++ == 0)
		{
			for (int i = 0; i < gameObject.transform.childCount; i++) 
		    {
				Transform sphere = gameObject.transform.GetChild(i);
				// Every child must have InZoneMini and SphereCollider, or GetComponent returns
				// null and this throws.
				sphere.GetComponent<InZoneMini>().enabled = true;
				sphere.GetComponent<SphereCollider>().enabled = true;				
			}
		}
    }

    void OnTriggerExit(Collider col)
    {
		if (col.tag.Equals ("SpherePlayers") && --spheresInside == 0)
		{
			for (int i = 0; i < gameObject.transform.childCount; i++) 
			{
				Transform sphere = gameObject.transform.GetChild(i);
				sphere.GetComponent<InZoneMini>().enabled = false;
				sphere.GetComponent<SphereCollider>().enabled = false;	
			}
		}
    }

	void Start ()
	{
	}
}
