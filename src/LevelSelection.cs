/*
 * Runs a level-select screen of 25 level buttons shown five at a time, with buttons picked by
 * raycasting from a UI camera on each left-button press and release. Awake loads the highest
 * unlocked and current level from PlayerPrefs and paints every higher level's renderer with a
 * locked texture. MouseUp later compares a button's texture against that same texture to decide
 * whether the level may open. MouseDown gives press feedback by shrinking the hit button and
 * playing a sound, and MouseUp bounces it back and acts: opening the loading screen, paging, or
 * switching menus. Each release that does not end a drag stores the chosen or saved level in
 * PlayerPrefs, and the next press writes it to disk.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {

	/// <summary>
	/// Points at the most recently awakened instance. It is null until Awake runs, and a second
	/// copy in a scene would replace the first.
	/// </summary>
	public static LevelSelection Instance
	{
		get{return instance;}
	}
	private static LevelSelection instance;

	[HideInInspector]
	public int highestLevel = 1;
	[HideInInspector]
	public int levelNumber;
	[HideInInspector]
	public int currentLevel;

	/// <summary>
	/// Camera for both the press and the release raycasts. Every button needs a collider within 500
	/// units along its rays and is identified by its GameObject name.
	/// </summary>
	public Camera UICAMERA;
	/// <summary>
	/// Overwritten by every raycast in MouseDown and MouseUp, and read only right after the cast
	/// that filled it.
	/// </summary>
	public RaycastHit hit;

	public GameObject MainMenuObj,CollectionManagerObj,ComingSoonObj;

	/// <summary>
	/// Indexed directly by level number. Awake's loop starts at index 50, so the array needs at
	/// least 51 entries, and MouseUp reads indexes 2 to 25.
	/// </summary>
	public Renderer[] levels;
	/// <summary>
	/// Entry 0 doubles as the locked marker: Awake assigns it to locked levels, and MouseUp tests a
	/// button's texture against it by reference. No other entry is read in this class.
	/// </summary>
	public Texture[] levelNumbersTexture;
	/// <summary>
	/// Page roots of five level buttons each. The code in this class leaves exactly one active
	/// after Awake and after each paging step, and paging finds the current page by testing
	/// activeInHierarchy in order.
	/// </summary>
	public GameObject OneFive,SixTen,ElevenFifteen,SixteenTwenty,TwentyOneTwentyFive,LoadingScreen;

	void Awake()
	{
		instance = this;

		// When the key is missing, 1 is stored and the field keeps its default of 1, so a fresh
		// install unlocks only level 1.
		if(!PlayerPrefs.HasKey("highestLevel"))
		{
			PlayerPrefs.SetInt("highestLevel",1);
			
		}
		else
		{
			highestLevel = PlayerPrefs.GetInt("highestLevel");
		}


		if(!PlayerPrefs.HasKey("currentLevel"))
		{
			PlayerPrefs.SetInt("currentLevel",1);
			
		}
		else
		{
			currentLevel = PlayerPrefs.GetInt("currentLevel");
		}
		// levelNumber starts as the saved level, so a release before any level is chosen saves
		// that level again.
		levelNumber = PlayerPrefs.GetInt("currentLevel");

		// Paints every level above the highest unlocked one with the locked texture, counting down
		// from 50. Example: highestLevel 3 sets indexes 50 through 4 and leaves 1 to 3 untouched,
		// and with 50 or more the loop does not run. Reading the pref works on a first run because
		// the key was just set.
		for(int i=50; i>PlayerPrefs.GetInt("highestLevel");i--)
		{
			levels[i].material.mainTexture = levelNumbersTexture[0];
		}

		// GameObject.Find returns only active objects, so the first-page buttons must be active
		// when Awake runs. They grow to 0.96 over two seconds, and then the page roots are set so
		// that only OneFive stays active.
		for(int i=1;i<=5;i++){
			LeanTween.scale(GameObject.Find(""+i),new Vector3(0.96f,0.96f,0.96f),2.0f).setEase(LeanTweenType.easeOutBounce);
		}
		OneFive.SetActive(true);
		SixTen.SetActive(false);
		ElevenFifteen.SetActive(false);
		SixteenTwenty.SetActive(false);
		TwentyOneTwentyFive.SetActive(false);
	}

	void Start () {

	}

	public static string LevelName;

	void Update () 
	{
		// GetKeyDown and GetKeyUp each fire only in the frame of the change, so a press and its
		// release reach MouseDown and MouseUp separately, possibly over different buttons.
		if(Input.GetKeyDown(KeyCode.Mouse0))
		{
			MouseDown(Input.mousePosition);
		}


		if(Input.GetKeyUp(KeyCode.Mouse0))
		{
			MouseUp(Input.mousePosition);
		}


		// Escape returns to the main menu as Back does. Deactivating this object also stops its
		// Update and OnGUI, so input is ignored until something reactivates it.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			MainMenuObj.SetActive(true);
			this.gameObject.SetActive(false);
		}
	}

	private bool isDrag;


	/// <summary>
	/// OnGUI runs once per GUI event, so a drag sets this flag and only the next press clears it.
	/// A release that ends a drag is ignored by MouseUp.
	/// </summary>
	void OnGUI()
	{
		if (Event.current.type == EventType.MouseDrag )
		{
			isDrag = true;
		}
		else if (Event.current.type == EventType.MouseDown)
		{
			isDrag = false;
		}
	}

	int i;
	/// <summary>
	/// Acts on the button under the release point. A release after a drag returns before the save
	/// at the end, so nothing is written. Any other release saves levelNumber, whatever was hit.
	/// </summary>
	void MouseUp(Vector3 p)
	{
		i=0;

		if(isDrag == true)
			return;

		Ray ray = UICAMERA.ScreenPointToRay(p);

		// Releases over empty space, or hits beyond 500 units, skip the switch and the banner call
		// but still reach the save below.
		if (Physics.Raycast(ray, out hit, 500))
		{



			// Buttons are matched by the collider's GameObject name, so renaming a button object
			// in the scene stops its case from ever running.
			switch (hit.collider.name)
			{

				// Each level case first tweens the button back to 0.96, undoing the 0.75 shrink
				// from MouseDown. Level 1 has no lock check and always opens.
				case "1":
				LeanTween.scale(GameObject.Find("1"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
					levelNumber = 1;
				LoadingScreen.SetActive(true);
				// Deactivating this object does not end the method: the banner call and the save
				// below still run, so levelNumber 1 is stored as currentLevel during this same
				// release.
				this.gameObject.SetActive(false);
				break;

				case "2":
				LeanTween.scale(GameObject.Find("2"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				// Locked levels still bounce but change nothing. Example: with highestLevel 3,
				// tapping 4 finds levels[4] holding levelNumbersTexture[0], so levelNumber keeps
				// its old value and that value is saved again.
				if(levels[2].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 2;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "3":
				LeanTween.scale(GameObject.Find("3"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[3].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 3;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "4":
				LeanTween.scale(GameObject.Find("4"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[4].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 4;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "5":
				LeanTween.scale(GameObject.Find("5"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[5].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 5;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;
				
				case "6":
				LeanTween.scale(GameObject.Find("6"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[6].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 6;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;
				
				case "7":
				LeanTween.scale(GameObject.Find("7"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[7].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 7;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;
				
				case "8":
				LeanTween.scale(GameObject.Find("8"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[8].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 8;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;
				
				case "9":
				LeanTween.scale(GameObject.Find("9"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[9].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 9;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;
				
				case "10":
				LeanTween.scale(GameObject.Find("10"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[10].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 10;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "11":
				LeanTween.scale(GameObject.Find("11"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[11].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 11;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "12":
				LeanTween.scale(GameObject.Find("12"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[12].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 12;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "13":
				LeanTween.scale(GameObject.Find("13"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[13].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 13;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "14":
				LeanTween.scale(GameObject.Find("14"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[14].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 14;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "15":
				LeanTween.scale(GameObject.Find("15"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[15].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 15;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "16":
				LeanTween.scale(GameObject.Find("16"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[16].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 16;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "17":
				LeanTween.scale(GameObject.Find("17"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[17].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 17;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "18":
				LeanTween.scale(GameObject.Find("18"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[18].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 18;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "19":
				LeanTween.scale(GameObject.Find("19"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[19].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 19;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "20":
				LeanTween.scale(GameObject.Find("20"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[20].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 20;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "21":
				LeanTween.scale(GameObject.Find("21"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[21].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 21;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "22":
				LeanTween.scale(GameObject.Find("22"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[22].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 22;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "23":
				LeanTween.scale(GameObject.Find("23"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[23].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 23;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "24":
				LeanTween.scale(GameObject.Find("24"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[24].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 24;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "25":
				LeanTween.scale(GameObject.Find("25"),new Vector3(0.96f,0.96f,0.96f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				if(levels[25].material.mainTexture!=levelNumbersTexture[0])
				{
					levelNumber = 25;
					LoadingScreen.SetActive(true);
					this.gameObject.SetActive(false);
				}
				break;

				case "MyCollection":
				// Restores the button from the smaller non-uniform size set in MouseDown to its
				// full size, then only opens the coming-soon panel.
				LeanTween.scale(GameObject.Find("MyCollection"),new Vector3(12.04461f, 3.433363f,0.4696756f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				ComingSoonObj.SetActive(true);
				break;

				// Closes the coming-soon panel that MyCollection opens.
				case "cs-yes":
				LeanTween.scale(GameObject.Find("cs-yes"),new Vector3(1f,1f,1f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				ComingSoonObj.SetActive(false);
				break;

				// Back and Escape both return to the main menu, but only Back runs the save below
				// in the same event.
				case "Back":
				LeanTween.scale(GameObject.Find("Back"),new Vector3(1f,1f,1f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				MainMenuObj.SetActive(true);
				this.gameObject.SetActive(false);
				break;
				
				case "SoundOn":
				break;
				
				case "SoundOff":
				break;

				// Pages forward. The current page is found by testing the roots in order, its five
				// buttons shrink to 0.3, its root is swapped for the next one, and the next five
				// buttons grow to 0.96. The shrink runs before deactivation and the grow after
				// activation because GameObject.Find sees only active objects. On the last page
				// only the arrow bounces.
				case "next-levels":
				if(OneFive.activeInHierarchy == true){
					LeanTween.scale(GameObject.Find("next-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
					for(int i=1;i<=5;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.3f,0.3f,0.3f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
					OneFive.SetActive(false);
					SixTen.SetActive(true);
					for(int i=6; i<=10;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.96f,0.96f,0.96f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
				}
				else if(SixTen.activeInHierarchy == true){
					LeanTween.scale(GameObject.Find("next-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
					for(int i=6;i<=10;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.3f,0.3f,0.3f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
					SixTen.SetActive(false);
					ElevenFifteen.SetActive(true);
					for(int i=11; i<=15;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.96f,0.96f,0.96f), 1.0f).setEase(LeanTweenType.easeOutBounce);
					}
				}
				else if(ElevenFifteen.activeInHierarchy== true){
					LeanTween.scale(GameObject.Find("next-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
					for(int i=11;i<=15;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.3f,0.3f,0.3f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
					ElevenFifteen.SetActive(false);
					SixteenTwenty.SetActive(true);
					for(int i=16;i<=20;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.96f,0.96f,0.96f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
				}
				else if(SixteenTwenty.activeInHierarchy== true){
					LeanTween.scale(GameObject.Find("next-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
					for(int i=16;i<=20;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.3f,0.3f,0.3f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
					SixteenTwenty.SetActive(false);
					TwentyOneTwentyFive.SetActive(true);
					for(int i=21;i<=25;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.96f,0.96f,0.96f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
				}
				else if(TwentyOneTwentyFive.activeInHierarchy== true)
				{
					LeanTween.scale(GameObject.Find("next-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
				}

				break;

				// Mirrors next-levels, going back one page with the same order of shrink, swap and
				// grow. On the first page only the arrow bounces.
				case "prev-levels":
				if(OneFive.activeInHierarchy == true){
					LeanTween.scale(GameObject.Find("prev-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
				}
				else if(SixTen.activeInHierarchy == true){
					LeanTween.scale(GameObject.Find("prev-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
					for(int i=6; i<=10;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.3f,0.3f,0.3f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
					SixTen.SetActive(false);
					OneFive.SetActive(true);
					for(int i=1; i<=5;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.96f,0.96f,0.96f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
				}
				else if(ElevenFifteen.activeInHierarchy== true){
					LeanTween.scale(GameObject.Find("prev-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
					for(int i=11; i<=15;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.3f,0.3f,0.3f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
					ElevenFifteen.SetActive(false);
					SixTen.SetActive(true);
					for(int i=6; i<=10;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.96f,0.96f,0.96f), 1.0f).setEase(LeanTweenType.easeOutBounce);
					}
				}
				else if(SixteenTwenty.activeInHierarchy== true){
					LeanTween.scale(GameObject.Find("prev-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
					for(int i=16;i<=20;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.3f,0.3f,0.3f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
					SixteenTwenty.SetActive(false);
					ElevenFifteen.SetActive(true);
					for(int i=11;i<=15;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.96f,0.96f,0.96f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
				}
				else if(TwentyOneTwentyFive.activeInHierarchy== true){
					LeanTween.scale(GameObject.Find("prev-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
					for(int i=21;i<=25;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.3f,0.3f,0.3f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
					TwentyOneTwentyFive.SetActive(false);
					SixteenTwenty.SetActive(true);
					for(int i=16;i<=20;i++){
						LeanTween.scale(GameObject.Find(""+i),new Vector3(0.96f,0.96f,0.96f),1.0f).setEase(LeanTweenType.easeOutBounce);
					}
				}
				break;
			}
			// Hidden on any hit, even a locked level or a name with no case. MouseDown shows the
			// banner on every press, so a release over empty space leaves it shown.
			GoogleMobileAdsDemoScript.Instance.HideBanner();
		}
		
		// levelNumber keeps the last level chosen, or the saved one. A release on another button,
		// or on nothing, saves that same value again instead of clearing it.
		currentLevel = levelNumber;
		
		// SetInt changes only the in-memory value. The PlayerPrefs.Save at the end of MouseDown
		// writes it to disk on the next press.
		PlayerPrefs.SetInt("currentLevel",currentLevel);
		Debug.Log ("current level select up: "+currentLevel);
	}
	
	/// <summary>
	/// Gives press feedback only: it plays the button sound for any hit and shrinks the hit button,
	/// and leaves every action to MouseUp, which restores the size.
	/// </summary>
	void MouseDown(Vector3 p)
	{
		Ray ray = UICAMERA.ScreenPointToRay(p);

		
		if (Physics.Raycast(ray, out hit, 500))
			
		{


			
			// The sound plays for every collider hit, including names that have no case below.
			SoundManager.Instance.buttonSound.Play();
			switch (hit.collider.name)
			{
				case "Back":
				LeanTween.scale(GameObject.Find("Back"),new Vector3(0.8f,0.8f,0.8f),0.0025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "MoreGames":

				break;
				
				case "Share":

				break;

				case "QuitGame":
				
				break;

				case "next-levels":
				LeanTween.scale(GameObject.Find("next-levels"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				if(OneFive.activeInHierarchy == true){
				}
				else if(SixTen.activeInHierarchy == true){
					LeanTween.scale(GameObject.Find("next-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
				}
				break;

				case "prev-levels":
				LeanTween.scale(GameObject.Find("prev-levels"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				if(OneFive.activeInHierarchy == true){
					LeanTween.scale(GameObject.Find("next-levels"),new Vector3(0.96f,0.96f,0.96f),0.025f).setEase(LeanTweenType.easeOutBounce);
				}
				else if(SixTen.activeInHierarchy == true){
					
				}
				break;

				// Each level button shrinks to 0.75 over 0.025 seconds, locked or not, and the
				// 0.96 tween in MouseUp brings it back.
				case "1":
				LeanTween.scale(GameObject.Find("1"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "2":
				LeanTween.scale(GameObject.Find("2"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "3":
				LeanTween.scale(GameObject.Find("3"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "4":
				LeanTween.scale(GameObject.Find("4"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "5":
				LeanTween.scale(GameObject.Find("5"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "6":
				LeanTween.scale(GameObject.Find("6"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "7":
				LeanTween.scale(GameObject.Find("7"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "8":
				LeanTween.scale(GameObject.Find("8"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "9":
				LeanTween.scale(GameObject.Find("9"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "10":
				LeanTween.scale(GameObject.Find("10"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "11":
				LeanTween.scale(GameObject.Find("11"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "12":
				LeanTween.scale(GameObject.Find("12"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "13":
				LeanTween.scale(GameObject.Find("13"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;
				
				case "14":
				LeanTween.scale(GameObject.Find("14"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;
				
				case "15":
				LeanTween.scale(GameObject.Find("15"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "16":
				LeanTween.scale(GameObject.Find("16"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "17":
				LeanTween.scale(GameObject.Find("17"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;
				
				case "18":
				LeanTween.scale(GameObject.Find("18"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;
				
				case "19":
				LeanTween.scale(GameObject.Find("19"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;
				
				case "20":
				LeanTween.scale(GameObject.Find("20"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "21":
				LeanTween.scale(GameObject.Find("21"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "22":
				LeanTween.scale(GameObject.Find("22"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;
				
				case "23":
				LeanTween.scale(GameObject.Find("23"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;
				
				case "24":
				LeanTween.scale(GameObject.Find("24"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;
				
				case "25":
				LeanTween.scale(GameObject.Find("25"),new Vector3(0.75f,0.75f,0.75f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "MyCollection":
				LeanTween.scale(GameObject.Find("MyCollection"),new Vector3(9.357013f, 2.667252f,0.3648735f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;

				case "cs-yes":
				// cs-yes and Back shrink to 0.8 and are restored to 1 in MouseUp, unlike the 0.96
				// used for level buttons.
				LeanTween.scale(GameObject.Find("cs-yes"),new Vector3(0.8f,0.8f,0.8f),0.025f).setEase(LeanTweenType.easeOutBounce);
				break;
			}
			

		}
		// Flushes all PlayerPrefs changes, including the level stored by the previous release, on
		// every press, whether or not anything was hit.
		PlayerPrefs.Save();
		
		GoogleMobileAdsDemoScript.Instance.ShowBanner();
	}
}
