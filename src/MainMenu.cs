using UnityEngine;

/// <summary>
/// The top menu shown after the splash. A press plays the button sound; a release on Play opens
/// the level list and on GetHints the Get More Hints screen over the menu.
/// </summary>
public class MainMenu : MonoBehaviour {

	static MainMenu instance;
	public static MainMenu Instance {
		get {
			return instance;
		}
	}

	public Camera UICAMERA;
	public RaycastHit hit;
	public GameObject LevelSelectionObj, GetMoreHintsObj;

	/// <summary>
	/// 1 while the menu takes taps. The Get More Hints screen sets it to 0 while it is open and its
	/// back key sets it to 1 again.
	/// </summary>
	[HideInInspector]
	public int sequence;

	const float DISTANCE = 500f;

	void Awake () {
		instance = this;
	}

	void Start () {
		sequence = 1;
		// The game's back and BackToLevels buttons ask for the level list rather than this menu.
		if (PlayerPrefs.GetString ("showLevels") == "true") {
			OpenLevels ();
		}
	}

	void Update () {
		if (sequence != 1) {
			return;
		}

		if (Input.GetKeyDown (KeyCode.Mouse0) && Physics.Raycast (UICAMERA.ScreenPointToRay (Input.mousePosition), out hit, DISTANCE)) {
			SoundManager.Instance.buttonSound.Play ();
		}

		if (Input.GetKeyUp (KeyCode.Mouse0) && Physics.Raycast (UICAMERA.ScreenPointToRay (Input.mousePosition), out hit, DISTANCE)) {
			switch (hit.collider.name) {
			case "Play":
				OpenLevels ();
				break;

			case "GetHints":
				sequence = 0;
				GetMoreHintsObj.SetActive (true);
				break;
			}
		}
	}

	void OpenLevels () {
		LevelSelectionObj.SetActive (true);
		this.gameObject.SetActive (false);
	}
}
