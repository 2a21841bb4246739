/*
 * Tints this object's vertex colors by how close each vertex is to the overlapping spheres named
 * MorphingSphereMini and MorphingSphereMaxi. OnTriggerStay records which spheres touch the
 * trigger, and the next Update uses those flags to shift every vertex color once, then clears
 * them. The shifts build up over frames while contact lasts. Mini lightens vertices and Maxi
 * darkens them.
 */
using UnityEngine;

public class InZoneMini : MonoBehaviour {

	/// <summary>
	/// The three-argument Color constructor sets alpha to 1, so each step below shifts alpha as
	/// well as RGB.
	/// </summary>
	private Color addit = new Color(0.05f,0.05f,0.05f);
	
	private SphereCollider sphereMini;
	private SphereCollider sphereMaxi;
	
	// Collider entered
	private bool stay;
	// InTrigger check
	private bool iscolliding;
	// If is valid
	private bool invalid;
	private bool isMaxi;
	private bool isMini;
	
	void OnTriggerStay(Collider col) {
  		if (col.tag.Equals("SpherePlayers")) {
			// A tagged object with any other name clears stay again, even if a named sphere set it
			// earlier.
			stay=true;
			if(col.gameObject.name == "MorphingSphereMini") {
				sphereMini = col.GetComponent<SphereCollider>();
				isMini=true;
				invalid=false;
			}
			else if(col.gameObject.name == "MorphingSphereMaxi") {
				sphereMaxi = col.GetComponent<SphereCollider>();
				isMaxi=true;
				invalid=false;
			}
			else {
				stay=false;
			}
		}
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Only OnTriggerStay seeing a named sphere clears invalid; without fresh contact the block
		// is skipped, resets included.
		if(!invalid) {
		if(stay) {
			iscolliding=true;
			stay=false;
		}
		else {
			iscolliding=false;
		}
		
		if (iscolliding){
		Mesh mesh = this.gameObject.GetComponent<MeshFilter>().mesh;
		Color[] meshColors = mesh.colors;
		
				if(isMini && isMaxi) {
					for(int i=0; i< meshColors.Length; i++)
					{
						Vector3 worldMaxiCenter = gameObject.transform.TransformPoint(mesh.vertices[i]) - sphereMaxi.transform.position;
						// This is the squared distance divided by the radius: radius 2 and a
						// vertex 1 unit away give 0.5, so the weight is 0.5.
						float maxiDistance = worldMaxiCenter.sqrMagnitude / sphereMaxi.radius;
						
						Vector3 worldMiniCenter = gameObject.transform.TransformPoint(mesh.vertices[i]) - sphereMini.transform.position;
						float miniDistance = worldMiniCenter.sqrMagnitude / sphereMini.radius;

						float colorPercentMaxi = 1.0f - maxiDistance;
						colorPercentMaxi = colorPercentMaxi<0? 0:colorPercentMaxi;
						colorPercentMaxi = colorPercentMaxi>1? 1:colorPercentMaxi;
						
						float colorPercentMini = 1.0f - miniDistance;
						colorPercentMini = colorPercentMini<0? 0:colorPercentMini;
						colorPercentMini = colorPercentMini>1? 1:colorPercentMini;
						
						// Adds 0.1 times the Mini weight minus the Maxi weight to all four
						// channels. Weights 0.5 and 0 add 0.05, and each channel is then clamped
						// to 0..1.
						meshColors[i] += 2*addit * (colorPercentMini - colorPercentMaxi);
						meshColors[i].r = meshColors[i].r > 1? 1: meshColors[i].r; 
                    	meshColors[i].r = meshColors[i].r < 0? 0: meshColors[i].r; 
						meshColors[i].g = meshColors[i].g > 1? 1: meshColors[i].g < 0? 0: meshColors[i].g;
						meshColors[i].b = meshColors[i].b > 1? 1: meshColors[i].b < 0? 0: meshColors[i].b;
						meshColors[i].a = meshColors[i].a > 1? 1: meshColors[i].a < 0? 0: meshColors[i].a;

					}
					mesh.colors = meshColors;
				}
				else if (isMini || isMaxi) {
					SphereCollider mySphere = isMaxi? sphereMaxi: sphereMini;
					// A lone Maxi darkens by up to 0.1 per Update, and a lone Mini lightens by the
					// same amount.
					float colorFactor = isMaxi? -2.0f:+2.0f;
					for(int i=0; i< meshColors.Length; i++)
					{					
						Vector3 worldSphereCenter = gameObject.transform.TransformPoint(mesh.vertices[i]) - mySphere.transform.position;
						float sphereDistance = worldSphereCenter.sqrMagnitude / mySphere.radius;

						float colorPercent = 1.0f - sphereDistance;
						colorPercent = colorPercent<0? 0:colorPercent;
						colorPercent = colorPercent>1? 1:colorPercent;
						
						meshColors[i] += colorFactor*addit * (colorPercent);
						meshColors[i].r = meshColors[i].r > 1? 1: meshColors[i].r; 
                    	meshColors[i].r = meshColors[i].r < 0? 0: meshColors[i].r; 
						meshColors[i].g = meshColors[i].g > 1? 1: meshColors[i].g < 0? 0: meshColors[i].g;
						meshColors[i].b = meshColors[i].b > 1? 1: meshColors[i].b < 0? 0: meshColors[i].b;
						meshColors[i].a = meshColors[i].a > 1? 1: meshColors[i].a < 0? 0: meshColors[i].a;
					}
					mesh.colors = meshColors;
				}
			}

			// Brute Force a dir poco
			invalid=true;
			isMini=false;
			isMaxi=false;
		}
	}
}
