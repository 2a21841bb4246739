/*
 * Hands player control between the Mini and Maxi character objects, so that one character at a
 * time has its third-person camera, CharacterController and controller script enabled. Awake
 * registers the shared instance and caches both ThirdPersonController scripts, and Start relies on
 * that cache to apply the starting choice held in miniIsActive. Update polls the switch buttons
 * and calls switchCharacter, which swaps the components and flips miniIsActive. It then sets
 * hasJustSwitched and starts afterSwitch, which clears the flag one second later.
 */
using UnityEngine;
using System.Collections; 

public class PlayerHandler : MonoBehaviour
{
	//define characters
	public GameObject Mini; 
	public GameObject Maxi; 
	private static PlayerHandler _instance;
	public bool hasJustSwitched;
	public bool miniIsActive = true; 
	private ThirdPersonController thirdPersonControllerScriptMini;
	private ThirdPersonController thirdPersonControllerScriptMaxi;


	/// <summary>
	/// When no instance has been set, a new object named PlayerHandler is created with this
	/// component attached, and that component is returned.
	/// </summary>
	public static PlayerHandler instance
	{
		get
		{
			if (_instance == null)
			{ 
				// //No instance detected, create a new GameObject with this component then fetch it.
				// // This is a fallback backup in case you are reconfiguring and forget to add this. 
				Debug.LogWarning("No PlayerHandler component in scene. Creating one now with default configuration. Add one manually if you wish to configure infill support. Please refer to the guide for more details.");

				GameObject PlayerHandlerObject = new GameObject();
				PlayerHandlerObject.name = "PlayerHandler";
				PlayerHandlerObject.AddComponent<PlayerHandler>();
				_instance = PlayerHandlerObject.GetComponent<PlayerHandler>();

			}

			return _instance;
		}
	}

	void Awake()
	{
		_instance = this;
		thirdPersonControllerScriptMini = Mini.transform.GetComponent<ThirdPersonController> ();
		thirdPersonControllerScriptMaxi = Maxi.transform.GetComponent<ThirdPersonController> ();
	}

	// Use this for initialization
	void Start ()
	{	
		if (!miniIsActive) 
		{
			Mini.transform.GetComponent<ThirdPersonCamera>().enabled = false; 
			Mini.transform.GetComponent<CharacterController>().enabled = false;
			thirdPersonControllerScriptMini.isActive = false;
			Maxi.transform.GetComponent<ThirdPersonCamera>().enabled = true; 
			Maxi.transform.GetComponent<CharacterController>().enabled = true;
			thirdPersonControllerScriptMaxi.isActive = true;
		}
		else 
		{
			Mini.transform.GetComponent<ThirdPersonCamera>().enabled = true; 
			Mini.transform.GetComponent<CharacterController>().enabled = true;
			thirdPersonControllerScriptMini.isActive = true;
			Maxi.transform.GetComponent<ThirdPersonCamera>().enabled = false; 
			Maxi.transform.GetComponent<CharacterController>().enabled = false;
			thirdPersonControllerScriptMaxi.isActive = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Input.GetKey stays true on every frame a button is held, so hasJustSwitched limits
		// switching to one swap per second rather than one per frame.
		if ((Input.GetKey (KeyCode.JoystickButton2) && !hasJustSwitched) || ((Input.GetKey (KeyCode.JoystickButton18) && !hasJustSwitched) || (Input.GetKey (KeyCode.X) && !hasJustSwitched)))
		{
			switchCharacter (); 
		}
	}

	void switchCharacter ()
	{
		if (miniIsActive)
		{
			Mini.transform.GetComponent<ThirdPersonCamera>().enabled = false; 
			Mini.transform.GetComponent<CharacterController>().enabled = false;
			thirdPersonControllerScriptMini.isActive = false;
			Maxi.transform.GetComponent<ThirdPersonCamera>().enabled = true; 
			Maxi.transform.GetComponent<CharacterController>().enabled = true;
			// The animation logic scripts are toggled here but not in Start.
			Maxi.transform.GetComponent<SlawoAnimLogic>().enabled = true;
			Mini.transform.GetComponent<KiwiAnimLogic>().enabled = false;
			thirdPersonControllerScriptMaxi.isActive = true;
		}
		else
		{
			Mini.transform.GetComponent<ThirdPersonCamera>().enabled = true; 
			Mini.transform.GetComponent<CharacterController>().enabled = true;
			thirdPersonControllerScriptMini.isActive = true;
			Maxi.transform.GetComponent<ThirdPersonCamera>().enabled = false; 
			Maxi.transform.GetComponent<CharacterController>().enabled = false;
			thirdPersonControllerScriptMaxi.isActive = false;
			Maxi.transform.GetComponent<SlawoAnimLogic>().enabled = false;
			Mini.transform.GetComponent<KiwiAnimLogic>().enabled = true;
		}


		// The flip comes after the branch, because the branch has to read which character was
		// active before the switch.
		miniIsActive = !miniIsActive; 
		this.hasJustSwitched = true; 
		StartCoroutine("afterSwitch");
	}

	public IEnumerator afterSwitch()
	{
		// While this wait runs, hasJustSwitched stays true and Update ignores the switch buttons.
		yield return new WaitForSeconds (1);
		this.hasJustSwitched = false;
	}
}
