/*
 * Runs a hint shop screen in which mouse clicks are raycast from a UI camera and matched by
 * collider name. Each frame, Update reloads the hint and point balances from PlayerPrefs, shows
 * the hint count, and passes presses and releases to MouseDown and MouseUp. OnGUI records drags so
 * that a release ending a drag does nothing. Picking an affordable pack sets its flag and sequence
 * to 1 and opens a confirmation panel; confirming spends points and adds hints, while declining
 * clears the pack flags.
 */
using UnityEngine;

public class GetMoreHints : MonoBehaviour {
	
	public Camera UICAMERA;
	
	RaycastHit hit;
	
	int i = 0;
	
	/// <summary>
	/// Both are overwritten from PlayerPrefs every frame, so any change made here must be saved
	/// with SetInt or it is lost on the next Update.
	/// </summary>
	int HINTS, POINTS;
	
	public GameObject ConfirmPurchase , InsufficientBalance;

	public TextMesh CurrentHints;

	/// <summary>
	/// Set to 1 while the confirmation or insufficient-balance panel is open and back to 0 when
	/// either is closed; confirm-yes acts only when it is 1.
	/// </summary>
	int sequence = 0;
	
	/// <summary>
	/// Pack flags are set when a pack is picked and cleared on confirm or decline; confirm-yes
	/// checks Pack1 to Pack4 in that order and handles only the first one that is set.
	/// </summary>
	bool SocialPack = false , Pack1 = false , Pack2 = false , Pack3 = false , Pack4 = false;

	const float DISTANCE = 500f;

	const string GPlayStoreURL = "https://play.google.com/store/apps/details?id=com.example.findingpokemon";

	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Mouse0))
		{
			
			MouseDown(Input.mousePosition);
			
		}
		
		if(Input.GetKeyUp(KeyCode.Mouse0))
		{
			MouseUp(Input.mousePosition);
		}

		if(Input.GetKeyUp(KeyCode.Escape))
		{
			this.gameObject.SetActive(false);
			// Hiding this object stops its Update, so Escape handling ends here until the screen
			// is activated again.
			MainMenu.Instance.sequence = 1;
		}

		HINTS = PlayerPrefs.GetInt("HintsLeft");
		POINTS = PlayerPrefs.GetInt("points");
		CurrentHints.text = "Current Hints: "+HINTS;

	}

	bool isDrag=false;
	
	void OnGUI()
	{
		if(Event.current.type==EventType.MouseDrag)
		{
			isDrag=true;
		}
		else if(Event.current.type==EventType.MouseDown)
		{
			isDrag=false;
		}
	}
	
	
	public static string LevelName;

	void MouseUp(Vector3 v)
	{
		i = 0;	
		// Actions fire on release, and a release that ends a drag is ignored.
		if(isDrag) return;
		
		
		Ray ray = UICAMERA.ScreenPointToRay (v);
		
		if (Physics.Raycast (ray, out hit, DISTANCE)) {
			
			// Each action depends on the scene object's name, so renaming a button collider
			// silently disables its case.
			switch (hit.collider.name) {
			
		
			

				case "SocialMedia":
				{
					Debug.Log("shared and hit given");
					SPShareUtility.ShareMedia("Finding Pokémon", "Experience the ultimate fun-filled Pokémon word game, play now!" + GPlayStoreURL);
					// Sharing grants one hint at once, with no confirmation step.
					HINTS +=1; 
					PlayerPrefs.SetInt("HintsLeft" , HINTS);
				break;
				}

				case "GetHint1":
				{
					// Costs and rewards are 25 points for 1 hint, 50 for 3, 100 for 5 and 200 for
					// 10; for example, with 60 points, GetHint2 opens confirmation, and yes leaves
					// 10 points and adds 3 hints.
					if(POINTS >= 25)
					{
						Pack1 = true;
						sequence = 1;
						ConfirmPurchase.SetActive(true);
					}
					else
					{
						sequence = 1;
						SoundManager.Instance.insufficientBalance.Play();
						InsufficientBalance.SetActive(true);
					}
				break;
				}

				case "GetHint2":
				{
					if(POINTS >= 50)
					{
						Pack2 = true;
						sequence = 1;
						ConfirmPurchase.SetActive(true);
					}
					else
					{
						sequence = 1;
						SoundManager.Instance.insufficientBalance.Play();
						InsufficientBalance.SetActive(true);
					}
				break;
				}

				case "GetHint3":
				{
					if(POINTS >= 100)
					{
						Pack3 = true;
						sequence = 1;
						ConfirmPurchase.SetActive(true);
					}
					else
					{
						sequence = 1;
						SoundManager.Instance.insufficientBalance.Play();
						InsufficientBalance.SetActive(true);
					}
				break;
				}

				case "GetHint4":
				{
					if(POINTS >= 200)
					{
						Pack4 = true;
						sequence = 1;
						ConfirmPurchase.SetActive(true);
					}
					else
					{
						sequence = 1;
						SoundManager.Instance.insufficientBalance.Play();
						InsufficientBalance.SetActive(true);
					}
				break;
				}




				case "confirm-yes":
				{
					if(Pack1 && sequence==1)
					{
						// The balance is checked again at confirm time; if it is below the cost,
						// nothing is charged or granted, but the sound, flag reset and panel close
						// still run.
						if(POINTS >=25)
						{
							POINTS -= 25;
							PlayerPrefs.SetInt("points" , POINTS);

							HINTS ++;
							PlayerPrefs.SetInt("HintsLeft" , HINTS);
						}
						
						SoundManager.Instance.successfulPurchase.Play();
						sequence = 0;
						Pack1 = false;
						ConfirmPurchase.SetActive(false);
					}
					else
					if(Pack2 && sequence==1)
					{
						if(POINTS >=50) 
						{
							POINTS -= 50;
							PlayerPrefs.SetInt("points" , POINTS);

							HINTS +=3;
							PlayerPrefs.SetInt("HintsLeft" , HINTS);
						}

						SoundManager.Instance.successfulPurchase.Play();
						sequence = 0;
						Pack2 = false;
						ConfirmPurchase.SetActive(false);
					}
					else
					if(Pack3 && sequence==1)
					{
						if(POINTS >=100)
						{
							POINTS -= 100;
							PlayerPrefs.SetInt("points" , POINTS);

							HINTS +=5;
							PlayerPrefs.SetInt("HintsLeft" , HINTS);
						}
						
						SoundManager.Instance.successfulPurchase.Play();
						sequence = 0;
						Pack3 = false;
						ConfirmPurchase.SetActive(false);
					}
					else
					if(Pack4 && sequence==1)
					{
						if(POINTS >=200)
						{
							POINTS -= 200;
							PlayerPrefs.SetInt("points" , POINTS);

							HINTS +=10;
							PlayerPrefs.SetInt("HintsLeft" , HINTS);
						}
						
						SoundManager.Instance.successfulPurchase.Play();
						sequence = 0;
						Pack4 = false;
						ConfirmPurchase.SetActive(false);
					}
					break;
				}

				case "confirm-no":
				{
					// Every pack flag is cleared, and both panels are closed, whichever one was
					// open.
					if(Pack1)
						Pack1 = false;
					if(Pack2)
						Pack2 = false;
					if(Pack3)
						Pack3 = false;
					if(Pack4)
						Pack4 = false;
					
					sequence = 0;
					ConfirmPurchase.SetActive(false);
					InsufficientBalance.SetActive(false);
					
					break;
				}
			
				
			
			
			}
		
		}
	}
	void MouseDown(Vector3 v)
	{
		
		Ray ray = UICAMERA.ScreenPointToRay (v);
		
		// Uses the same raycast and names as MouseUp, but every case is empty, so a press alone
		// triggers nothing.
		if (Physics.Raycast (ray, out hit, DISTANCE)) {
			
			switch (hit.collider.name) {
			

				
				case "SocialMedia":
				{
					break;
				}

				case "GetHint1":
				{
					break;
				}

				case "GetHint2":
				{
					break;
				}

				case "GetHint3":
				{
					break;
				}
				case "GetHint4":
				{
					break;
				}

			}
		
		}
	}


	
}
