using UnityEngine; 

/// <summary>
/// Turns its child spheres on while an object tagged SpherePlayers is inside, and off when it
/// leaves.
/// </summary>
public class trigger_zone : MonoBehaviour
{
	private bool iscolliding; 
	
	void OnTriggerEnter(Collider col)
	{
		// iscolliding ignores a second enter before an exit, so one overlapping player doesn't
		// rerun the loop.
		if (col.tag.Equals ("SpherePlayers") && !iscolliding)
		{
			iscolliding = true;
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
		if (col.tag.Equals ("SpherePlayers") && iscolliding)
		{
			iscolliding = false; 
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
