// Stand-ins for the engine's standard-asset character scripts, outside code that the project doesn't hold:
// only the members that PlayerHandler uses.
using UnityEngine;

public class ThirdPersonController : MonoBehaviour {
	public bool isActive;
}

public class ThirdPersonCamera : MonoBehaviour {}
