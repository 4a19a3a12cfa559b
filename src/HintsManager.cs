/*
 * Handles taps on the game screen's UI: Update polls the left mouse button and passes the screen
 * position to MouseDown on press and MouseUp on release, and each casts a ray from UICAMERA and
 * switches on the hit collider's name. MouseDown gives press feedback with a sound and a shrink
 * tween, while MouseUp tweens the button back up and runs its action: a hint request to Grid, a
 * scene reload, a return to MainMenu with PlayerPrefs flags, or paging through the instruction
 * panels. OnGUI records whether the pointer was dragged, and MouseUp skips every action after a
 * drag. Both handlers overwrite the shared hit field.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class HintsManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so Instance is null until this component has woken, and a later instance
	/// replaces an earlier one.
	/// </summary>
	static HintsManager instance;
	public static HintsManager Instance {
		get {
			return instance;
		}
	}
	
	public Camera UICAMERA;	
	public TextMesh Hints0Text;
	public TextMesh Hints1Text;
	public TextMesh Hints2Text;
	public TextMesh HintsTotalText;
	public TextMesh LevelNumber;
	public TextMesh LvlNoGameOver;
	public GameObject InstructionsObj;
	public GameObject InstructOne;
	public GameObject InstructTwo;
	public GameObject InstructThree;
	public GameObject InstructFour;	
	public GameObject GameLevel;
	
	/// <summary>
	/// Reset in Start and set true by each Hint1 release.
	/// </summary>
	[HideInInspector]
	public bool isHintPressed;
	/// <summary>
	/// Starts at zero in Start and rises by one on every Hint1 release, even when
	/// Grid.Instance.hintsLeft is zero.
	/// </summary>
	[HideInInspector]
	public int hintCount;	
	[HideInInspector]
	public int hintsUsed;	
	int sequence;
	/// <summary>
	/// Holds the result of the latest raycast from either MouseDown or MouseUp.
	/// </summary>
	[HideInInspector]
	public RaycastHit hit;
	int i = 0;
	/// <summary>
	/// Written only by OnGUI and read by MouseUp.
	/// </summary>
	bool isDrag;
	
	
	void Awake () 
	{
		instance = this;
	}
	
	/// <summary>
	/// LevelSelection.Instance must already exist, since both labels read its levelNumber; for
	/// level 7, LevelNumber shows "LEVEL 7" and LvlNoGameOver shows "7".
	/// </summary>
	void Start ()
	{
		Hints0Text.text = string.Empty;
		Hints1Text.text = string.Empty;
		Hints2Text.text = string.Empty;
		
		isHintPressed = false;
		hintCount = 0;
		hintsUsed = 0;
		
		LevelNumber.text = "LEVEL " + LevelSelection.Instance.levelNumber.ToString ();
		LvlNoGameOver.text = LevelSelection.Instance.levelNumber.ToString ();
	}
	
	/// <summary>
	/// The press is checked before the release, so a press and release in the same frame run
	/// MouseDown, then MouseUp.
	/// </summary>
	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) {
			MouseDown (Input.mousePosition);
		}
		
		if (Input.GetMouseButtonUp (0)) {
			MouseUp (Input.mousePosition);
		}				
		
		// GetKeyDown fires once a press, so the save and scene load are requested once.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Writes the same flag pair as BackToLevels and saves it before the async load starts.
			PlayerPrefs.SetString ("showMenu", "false");
			PlayerPrefs.SetString ("showLevels", "true");
			PlayerPrefs.Save ();
			Application.LoadLevelAsync ("MainMenu");
		}
	}
	
	void OnGUI () 
	{
		// OnGUI can run several times a frame, so a drag holds the flag until the next press
		// clears it.
		if (Event.current.type == EventType.MouseDrag) 
		{
			isDrag = true;
		} else if (Event.current.type == EventType.MouseDown) {
			isDrag = false;
		}
	}
	
	/// <summary>
	/// Resets i before the drag check, so a drag still clears it.
	/// </summary>
	void MouseUp (Vector3 mousePos)
	{
		i = 0;
		
		// A drag cancels the release action, but the MouseDown shrink tween has already played.
		if (isDrag) 
		{
			return;
		}		
		
		Ray raytouch = UICAMERA.ScreenPointToRay (mousePos);
		
		// Only colliders within 500 units of the camera respond, and a miss does nothing.
		if (Physics.Raycast (raytouch, out hit, 500)) 
		{	
			// Cases match GameObject names exactly, and GameObject.Find in each case looks the
			// button up again by that name.
			switch (hit.collider.name) {
			case ("Hint1"):
				// The hint button only animates when Grid.Instance.hintsLeft is not zero, but the hint
				// is still counted and passed to the grid either way.
				if (Grid.Instance.hintsLeft != 0) {
					//animation
					LeanTween.scale (GameObject.Find ("Hint1"), new Vector3 (8f, 7f, 1f), 0.025f).setEase (LeanTweenType.easeOutBounce);
				}
				// These flags are set before Grid.Instance.UpdateHints runs, so that call sees
				// isHintPressed true and workDone false.
				isHintPressed = true;
				Grid.Instance.workDone = false;
				hintCount++;
				Grid.Instance.UpdateHints ();
				break;
			
			
			// Reloads GameScene without touching levelNumber, so the same level restarts.
			case ("Refresh-back"):
				LeanTween.scale (GameObject.Find ("Refresh-back"), new Vector3 (8.360942f, 7.115695f, 1.185949f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				Application.LoadLevelAsync ("GameScene");
				break;
			
			case ("Refresh-back-go"):
				LeanTween.scale (GameObject.Find ("Refresh-back-go"), new Vector3 (8.360942f, 7.115695f, 1.185949f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				// Restores levelNumber from the saved currentLevel before reloading.
				LevelSelection.Instance.levelNumber = PlayerPrefs.GetInt ("currentLevel");
				Application.LoadLevelAsync ("GameScene");
				break;
			
			case ("Home"):
				LeanTween.scale (GameObject.Find ("Home"), new Vector3 (8.360942f, 7.115695f, 1.185949f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				PlayerPrefs.SetString ("showMenu", "true");
				PlayerPrefs.SetString ("showLevels", "false");
				PlayerPrefs.Save ();
				Application.LoadLevelAsync ("MainMenu");
				break;
			
			case ("Home-go"):
				LeanTween.scale (GameObject.Find ("Home-go"), new Vector3 (8.360942f, 7.115695f, 1.185949f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				PlayerPrefs.SetString ("showMenu", "true");
				PlayerPrefs.SetString ("showLevels", "false");
				PlayerPrefs.Save ();
				Application.LoadLevelAsync ("MainMenu");
				break;
			
			// Same flags as the Escape key in Update.
			case ("BackToLevels"):
				LeanTween.scale (GameObject.Find ("BackToLevels"), new Vector3 (8.360942f, 7.115695f, 1.185949f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				PlayerPrefs.SetString ("showMenu", "false");
				PlayerPrefs.SetString ("showLevels", "true");
				PlayerPrefs.Save ();
				Application.LoadLevelAsync ("MainMenu");
				break;
			
			case ("NextLevel-go"):
				LeanTween.scale (GameObject.Find ("NextLevel-go"), new Vector3 (8.360942f, 7.115695f, 1.185949f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				// With currentLevel saved as 4, levelNumber and currentLevel both become 5, and 5
				// is written back before GameScene loads.
				LevelSelection.Instance.levelNumber = PlayerPrefs.GetInt ("currentLevel") + 1;
				LevelSelection.Instance.currentLevel = LevelSelection.Instance.levelNumber;
				PlayerPrefs.SetInt ("currentLevel", LevelSelection.Instance.currentLevel);
				Application.LoadLevelAsync ("GameScene");
				break;
				
			case ("Instructions"):
				LeanTween.scale (GameObject.Find ("Instructions"), new Vector3 (8.360942f, 7.115695f, 1.185949f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				// Hides the level and always opens the instructions on page one.
				GameLevel.SetActive (false);
				InstructionsObj.SetActive (true);
				InstructOne.SetActive (true);
				InstructTwo.SetActive (false);
				InstructThree.SetActive (false);
				InstructFour.SetActive (false);
				break;
				
			// Tests the pages in order and advances one step, so page two visible leads to page
			// three; on page four the button only animates.
			case ("next-ins"):
				if (InstructOne.activeInHierarchy) {
					LeanTween.scale (GameObject.Find ("next-ins"), new Vector3 (0.96f, 0.96f, 0.96f), 0.025f).setEase (LeanTweenType.easeOutBounce);					
					InstructOne.SetActive (false);
					InstructTwo.SetActive (true);
				} else if (InstructTwo.activeInHierarchy) {
					LeanTween.scale (GameObject.Find ("next-ins"), new Vector3 (0.96f, 0.96f, 0.96f), 0.025f).setEase (LeanTweenType.easeOutBounce);					
					InstructTwo.SetActive (false);
					InstructThree.SetActive (true);
				} else if (InstructThree.activeInHierarchy) {
					LeanTween.scale (GameObject.Find ("next-ins"), new Vector3 (0.96f, 0.96f, 0.96f), 0.025f).setEase (LeanTweenType.easeOutBounce);					
					InstructThree.SetActive (false);
					InstructFour.SetActive (true);
				} else if (InstructFour.activeInHierarchy) {					
					LeanTween.scale (GameObject.Find ("next-ins"), new Vector3 (0.96f, 0.96f, 0.96f), 0.025f).setEase (LeanTweenType.easeOutBounce);					
				}
				break;
			
			// Steps back one page; on page one it only animates.
			case ("prev-ins"):
				if (InstructOne.activeInHierarchy) {
					LeanTween.scale (GameObject.Find ("prev-ins"), new Vector3 (0.96f, 0.96f, 0.96f), 0.025f).setEase (LeanTweenType.easeOutBounce);					
				} else if (InstructTwo.activeInHierarchy) {
					LeanTween.scale (GameObject.Find ("prev-ins"), new Vector3 (0.96f, 0.96f, 0.96f), 0.025f).setEase (LeanTweenType.easeOutBounce);					
					InstructTwo.SetActive (false);
					InstructOne.SetActive (true);
				} else if (InstructThree.activeInHierarchy) {
					LeanTween.scale (GameObject.Find ("prev-ins"), new Vector3 (0.96f, 0.96f, 0.96f), 0.025f).setEase (LeanTweenType.easeOutBounce);					
					InstructThree.SetActive (false);
					InstructTwo.SetActive (true);
				} else if (InstructFour.activeInHierarchy) {
					LeanTween.scale (GameObject.Find ("prev-ins"), new Vector3 (0.96f, 0.96f, 0.96f), 0.025f).setEase (LeanTweenType.easeOutBounce);					
					InstructFour.SetActive (false);
					InstructThree.SetActive (true);
				}
				break;
			
			// Reverses the Instructions case without resetting which page is active.
			case ("btn-cross-ins"):
				GameLevel.SetActive (true);
				InstructionsObj.SetActive (false);
				break;
			}
		}
	}	
	
	/// <summary>
	/// Gives press feedback only. Most buttons shrink to about 6.9 by 5.9 and MouseUp scales them
	/// back to about 8.36 by 7.1. The instruction buttons go from 0.8 to 0.96.
	/// </summary>
	void MouseDown (Vector3 mousePos)
	{				
		Ray raytouch = UICAMERA.ScreenPointToRay (mousePos);
		
		if (Physics.Raycast (raytouch, out hit, 500)) 
		{	
			switch (hit.collider.name) {
			case ("Hint1"):
				// Hint sound and press animation only play when Grid.Instance.hintsLeft is not zero.
				if (Grid.Instance.hintsLeft != 0) {
					//sound effect
					SoundManager.Instance.hintSound.Play ();
					
					//animation
					LeanTween.scale (GameObject.Find ("Hint1"), new Vector3 (6.361703f, 5.56649f, 0.7952129f), 0.025f).setEase (LeanTweenType.easeOutBounce);
				}
				break;
			 
			// Hint2 has no press feedback.
			case ("Hint2"):
			break;
			
			
			case ("Refresh-back"):				
				SoundManager.Instance.buttonSound.Play ();
				//animation
				LeanTween.scale (GameObject.Find ("Refresh-back"), new Vector3 (6.899557f, 5.871964f, 0.9786606f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				break;
			
			case ("Refresh-back-go"):				
				SoundManager.Instance.buttonSound.Play ();
				//animation
				LeanTween.scale (GameObject.Find ("Refresh-back-go"), new Vector3 (6.899557f, 5.871964f, 0.9786606f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				break;
				
			case ("next-ins"):
				SoundManager.Instance.buttonSound.Play ();
				LeanTween.scale (GameObject.Find ("next-ins"), new Vector3 (0.8f, 0.8f, 0.8f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				break;
				
			case ("prev-ins"):
				SoundManager.Instance.buttonSound.Play ();
				LeanTween.scale (GameObject.Find ("prev-ins"), new Vector3 (0.8f, 0.8f, 0.8f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				break;
			
			case ("btn-cross-ins"):
				SoundManager.Instance.buttonSound.Play ();
				LeanTween.scale (GameObject.Find ("btn-cross-ins"), new Vector3 (0.8f, 0.8f, 0.8f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				break;
				
			case ("Instructions"):
				SoundManager.Instance.buttonSound.Play ();
				LeanTween.scale (GameObject.Find ("Instructions"), new Vector3 (6.899557f, 5.871964f, 0.9786606f), 0.025f).setEase (LeanTweenType.easeOutBounce);	
				break;
				
			case ("Home"):				
				SoundManager.Instance.buttonSound.Play ();
				//animation
				LeanTween.scale (GameObject.Find ("Home"), new Vector3 (6.899557f, 5.871964f, 0.9786606f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				break;
			
			case ("Home-go"):				
				SoundManager.Instance.buttonSound.Play ();
				//animation
				LeanTween.scale (GameObject.Find ("Home-go"), new Vector3 (6.899557f, 5.871964f, 0.9786606f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				break;
			
			case ("BackToLevels"):
				SoundManager.Instance.buttonSound.Play ();
				LeanTween.scale (GameObject.Find ("BackToLevels"), new Vector3 (6.899557f, 5.871964f, 0.9786606f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				break;
			
			case ("NextLevel-go"):
				SoundManager.Instance.buttonSound.Play ();
				//animation
				LeanTween.scale (GameObject.Find ("NextLevel-go"), new Vector3 (6.899557f, 5.871964f, 0.9786606f), 0.025f).setEase (LeanTweenType.easeOutBounce);				
				break;
			}
		}
	}
	
}
