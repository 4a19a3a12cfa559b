/*
 * Builds a grid of letter tiles, fills it with shuffled filler words, then writes three target
 * names for the saved level into fixed cells and runs the find, hint and level-end logic around
 * them. Awake creates every Tile and a shuffled cell order. BuildGrid needs that order: it places
 * the filler letters and then calls the level loader that sets pokemons, the array that
 * FixedUpdate, UpdateHints and CheckDiscovery all read. FixedUpdate compares three TextMesh labels
 * with the targets in a fixed sequence driven by count. After the third find it adds the score,
 * advances LevelSelection and saves to PlayerPrefs. UpdateHints spends one stored hint per call to
 * reveal letters of a target not yet found, rotating through the three with iterator, while
 * CollapseGrid reorders each column so inactive tiles take the lowest row numbers.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Grid : MonoBehaviour
{
	/// <summary>
	/// Prefab cloned once per cell; its Tile component is used without a null check, so the prefab
	/// must carry one.
	/// </summary>
	public GameObject gridTileGO;
	/// <summary>
	/// Every tile in creation order, column by column, ROWS per column; CollapseGrid reorders
	/// gridTiles but leaves this list as it is.
	/// </summary>
	[HideInInspector]
	public List<Tile> tiles;
	/// <summary>
	/// Indexed [column][row]. CollapseGrid swaps in a new inner list per column, so after it a
	/// tile's list index equals its row.
	/// </summary>
	[HideInInspector]
	public List<List<Tile>> gridTiles;
	/// <summary>
	/// ROWS and COLUMNS set how many tiles Awake creates and how far CollapseGrid walks. Every cell
	/// a level generator writes, for the full length of its name, must lie inside them or the list
	/// index throws.
	/// </summary>
	public int ROWS = 8;
	public int COLUMNS = 6;
	public float GRID_OFFSET_X = 6.4f;
	public float GRID_OFFSET_Y = 10;
	/// <summary>
	/// Current filler word from WordData and the next position in it; BuildGrid draws a fresh word
	/// when the index reaches the word's length.
	/// </summary>
	string wordSource;
	int wordSourceIndex = 0;
	/// <summary>
	/// One slot per target: empty until the target is found or fully hinted, then its uppercase
	/// name. UpdateHints and the process methods skip a filled slot.
	/// </summary>
	[HideInInspector]
	public string[] discovered;
	/// <summary>
	/// Three target names, lowercased when a level loads; every comparison with label text
	/// uppercases them first.
	/// </summary>
	[HideInInspector]
	public string[] pokemons;
	/// <summary>
	/// Uppercase prefix of each target revealed so far by hints; its length is the index of the
	/// next letter to reveal.
	/// </summary>
	[HideInInspector]
	public string[] visibleHint;
	[HideInInspector]
	public int[] pokeCount;
	/// <summary>
	/// The label whose text FixedUpdate checks for the next find; it starts at pokemonOne and moves
	/// to pokemonTwo and then pokemonThree as finds are made.
	/// </summary>
	[HideInInspector]
	public TextMesh label_main;
	public TextMesh pokemonOne, pokemonTwo, pokemonThree;
	/// <summary>
	/// Progress state: FixedUpdate acts only when this is 1, 3 or 5, moving it to 2, 4 or 6, and 6
	/// ends the level.
	/// </summary>
	public int count;
	public GameObject HintsFin;

	[HideInInspector]
	public bool isLevelFinished;

	/// <summary>
	/// Every (column, row) pair once, in shuffled order; BuildGrid hands out filler letters in this
	/// order.
	/// </summary>
	List<Cell> gridIndexes;
	/// <summary>
	/// Static, so Awake resets it; counts the hints charged in this scene.
	/// </summary>
	private static int hintsSpent;
	[HideInInspector]
	public int hintsLeft;
	/// <summary>
	/// Static loop counter for the first reveal of a target.
	/// </summary>
	private static int letterIndex;
	/// <summary>
	/// Index 0, 1 or 2 of the target the next hint goes to.
	/// </summary>
	int iterator = 0;
	/// <summary>
	/// Set by a process method when it revealed letters; UpdateHints charges one hint for it and
	/// then clears it.
	/// </summary>
	public bool workDone;

	public GameObject text1, text2, text3;
	/// <summary>
	/// Read from text1..text3 in Start and played when the matching find is made.
	/// </summary>
	ParticleSystem text1Particle, text2Particle, text3Particle;

	/// <summary>
	/// scores is the saved running total under "points"; currentScore is the gain from the last
	/// finished level.
	/// </summary>
	[HideInInspector]
	public int scores, currentScore;

	/// <summary>
	/// Set by Awake, so the Awake of a later Grid replaces it.
	/// </summary>
	private static Grid instance = null;
	public static Grid Instance
	{
		get { return instance; }
	}

	void Start()
	{
		GoogleMobileAdsDemoScript.Instance.HideBanner ();
		GoogleMobileAdsDemoScript.Instance.HideBanner ();
		// GetInt returns 0 for a missing key, so a first run starts with 0 points.
		scores = PlayerPrefs.GetInt ("points");
		// Seeds 20 hints only when the key is absent, so a saved 0 is kept rather than reset.
		if(!PlayerPrefs.HasKey ("HintsLeft"))
		{
			PlayerPrefs.SetInt ("HintsLeft", 20);
		}
		hintsLeft = PlayerPrefs.GetInt ("HintsLeft");
		text1.SetActive (false);
		text2.SetActive (false);
		text3.SetActive (false);
		// Each text object must carry a ParticleSystem; FixedUpdate plays these references without
		// a null check.
		text1Particle = text1.GetComponent<ParticleSystem> ();
		text2Particle = text2.GetComponent<ParticleSystem> ();
		text3Particle = text3.GetComponent<ParticleSystem> ();
		pokeCount = new int[3];

		for(int i =0; i<pokeCount.Length; i++)
		{
			pokeCount [i] = 0;
		}
		// discovered and visibleHint start as empty strings, not null, because UpdateHints and the
		// process methods call Contains, Length and ToUpper on them.
		discovered = new string[3];

		for(int i=0; i<discovered.Length; i++)
		{
			discovered [i] = string.Empty;
		}

		visibleHint = new string[3];

		for(int i=0; i<visibleHint.Length; i++)
		{
			visibleHint [i] = string.Empty;
		}
		HintsManager.Instance.HintsTotalText.text = hintsLeft.ToString ();
	}

	void Update()
	{
		// Keeps the stored count from going below zero, writing 0 back on every frame while
		// hintsLeft is at or under it.
		if(hintsLeft <= 0)
		{
			PlayerPrefs.SetInt ("HintsLeft", 0);
			hintsLeft = PlayerPrefs.GetInt ("HintsLeft");
		}
	}
		
	/// <summary>
	/// Awake sets instance so other components can reach this grid in their Start. hintsSpent and
	/// letterIndex are static and outlive a scene reload, so they are reset here.
	/// </summary>
	void Awake()
	{
		instance = this;
		hintsSpent = 0;
		letterIndex = 0;
		pokemonOne.text = string.Empty;
		pokemonTwo.text = string.Empty;
		pokemonThree.text = string.Empty;
		HintsFin.SetActive (false);
		count = 0;
		label_main = pokemonOne;
		iterator = 0;
		workDone = false;

		BuildShuffledIndexes();
	}

	void FixedUpdate()
	{
		// At most one find is accepted per physics step; once wordFound is set, the remaining
		// checks in this step skip.
		bool wordFound = false;

		// Needs pokemons set by a loaded level, or the index throws. The first label counts when
		// count is 1 and label_main, still pokemonOne, spells any of the three targets, in any
		// order.
		if(pokemonOne.text.Equals (pokemons[0].ToUpper())
			|| pokemonOne.text.Equals (pokemons[1].ToUpper())
			|| pokemonOne.text.Equals (pokemons[2].ToUpper()))
		{
			if(label_main.text.Equals (pokemons[0].ToUpper())
				|| label_main.text.Equals (pokemons[1].ToUpper())
				|| label_main.text.Equals (pokemons[2].ToUpper()))
			{
				if(count == 1)
				{
					// CheckDiscovery reads label_main.text, so it must run before label_main moves
					// to the next label.
					CheckDiscovery ();
					SoundManager.Instance.wordDiscovered.Play ();
					label_main = pokemonTwo;
					text1.SetActive (true);
					text1Particle.Play ();
					count = 2;
					wordFound = true;
				}
			}
		}
		if(!wordFound
			&& (pokemonTwo.text.Equals (pokemons[0].ToUpper())
			|| pokemonTwo.text.Equals (pokemons[1].ToUpper())
			|| pokemonTwo.text.Equals (pokemons[2].ToUpper())))
		{
			if(label_main.text.Equals (pokemons[0].ToUpper())
				|| label_main.text.Equals (pokemons[1].ToUpper())
				|| label_main.text.Equals (pokemons[2].ToUpper()))
			{
				// The second label must spell a different name from the first label, so one name
				// cannot count twice. If the first label shows the second target, a second label
				// showing that same name is ignored.
				if(count == 3
					&& !label_main.text.Equals (pokemonOne.text))
				{
					CheckDiscovery ();
					SoundManager.Instance.wordDiscovered.Play ();
					label_main = pokemonThree;
					text2.SetActive (true);
					text2Particle.Play ();
					count = 4;
					wordFound = true;
				}
			}
		}
		if(!wordFound
			&& (pokemonThree.text.Equals (pokemons[0].ToUpper())
			|| pokemonThree.text.Equals (pokemons[1].ToUpper())
			|| pokemonThree.text.Equals (pokemons[2].ToUpper())))
		{
			if(label_main.text.Equals (pokemons[0].ToUpper())
				|| label_main.text.Equals (pokemons[1].ToUpper())
				|| label_main.text.Equals (pokemons[2].ToUpper()))
			{
				// The third label must differ from both earlier labels for the same reason.
				if(count == 5
					&& !label_main.text.Equals (pokemonOne.text)
					&& !label_main.text.Equals (pokemonTwo.text))
				{
					CheckDiscovery ();
					SoundManager.Instance.wordDiscovered.Play ();
					text3.SetActive (true);
					text3Particle.Play ();
					count = 6;
					wordFound = true;
				}
			}
		}

		// count reaches 6 only after all three discoveries. wordFound holds back the level end
		// until the step after the third find, so its sound and particles start first, and
		// isLevelFinished keeps later physics steps from ending the level again.
		if(!wordFound && count == 6 && !isLevelFinished)
		{
			// label_main was moved to pokemonThree at the second find, so this clears the third
			// label.
			label_main.text = string.Empty;

			// The gain is the total letter count of the three targets; names of 5, 6 and 4 letters
			// give 15.
			currentScore = pokemons [0].Length + pokemons [1].Length + pokemons [2].Length;
			scores = scores + currentScore;
			PlayerPrefs.SetInt ("points", scores);

			isLevelFinished = true;
			// The finished level becomes currentLevel and the next one becomes levelNumber.
			// highestLevel is raised and saved only when the next level passes it, so replaying an
			// earlier level keeps the saved record.
			LevelSelection.Instance.currentLevel = LevelSelection.Instance.levelNumber; //current lvl
			LevelSelection.Instance.levelNumber = LevelSelection.Instance.currentLevel + 1;
			if (LevelSelection.Instance.levelNumber > LevelSelection.Instance.highestLevel)
			{
				LevelSelection.Instance.highestLevel = LevelSelection.Instance.levelNumber;
				PlayerPrefs.SetInt("highestLevel", LevelSelection.Instance.highestLevel);
			}
			// Stores the finished level number under the key that LoadPokeLevel reads on the next
			// build.
			PlayerPrefs.SetInt ("currentLevel", LevelSelection.Instance.currentLevel);
			PlayerPrefs.Save ();
			ShowAd ();
		}
		// While label_main spells a target, that target's hint text shows the full name, replacing
		// any partial hint.
		if (label_main.text.Equals (pokemons [0].ToUpper ())) {
			HintsManager.Instance.Hints0Text.text = pokemons [0].ToUpper ();
		}
		if (label_main.text.Equals (pokemons [1].ToUpper ())) {
			HintsManager.Instance.Hints1Text.text = pokemons [1].ToUpper ();
		}
		if (label_main.text.Equals (pokemons [2].ToUpper ())) {
			HintsManager.Instance.Hints2Text.text = pokemons [2].ToUpper ();
		}

	}

	/// <summary>
	/// Reached once per level end, since isLevelFinished guards the caller in FixedUpdate.
	/// </summary>
	void ShowAd()
	{
		GoogleMobileAdsDemoScript.Instance.gameOverAd ();
	}

	/// <summary>
	/// Spends a hint. Each of the three blocks handles one target: if iterator points at it and it
	/// is not found, its process method reveals letters, moves iterator on and sets workDone; if it
	/// is found, iterator passes to the next target. With nothing found and iterator 0, the first
	/// block reveals for target 0 and sets iterator to 1, the later blocks skip their reveal
	/// because workDone is set, and the next call hints target 1.
	/// </summary>
	public void UpdateHints()
	{
		// With no hints left nothing is revealed, workDone stays false and nothing is charged.
		if(hintsLeft > 0)
		{
			if (iterator == 0 && !workDone && !discovered [0].Contains (pokemons [0].ToUpper ())) {
				processOne ();
			} else if (!workDone && iterator == 0) {
				iterator = 1;
			} else if (discovered [0] == pokemons [0].ToUpper ()) {
				if (iterator == 2) {
					iterator = 2;
				} else {
					iterator = 1;
				}
			}

			if (iterator == 1 && !workDone && !discovered [1].Contains (pokemons [1].ToUpper ())) {
				processTwo ();
			} else if (!workDone && iterator == 1) {
				iterator = 2;
			} else if (discovered [1] == pokemons [1].ToUpper ()) {
				if (iterator == 0) {
					iterator = 0;
				} else {
					iterator = 2;
				}
			}

			if (iterator == 2 && !workDone && !discovered [2].Contains (pokemons [2].ToUpper ())) {
				processThree ();

			} else if (!workDone && iterator == 2) {
				iterator = 0;
			} else if (discovered [2] == pokemons [2].ToUpper ()) {
				if (iterator == 1) {
					iterator = 1;
				} else {
					iterator = 0;
				}
			}			
				
			
		}
		// Charges exactly one hint per call that revealed something, saves the clamped count and
		// refreshes the counter label from the saved value.
		if(workDone)
		{
			hintsSpent = hintsSpent + 1;
			hintsLeft = hintsLeft - 1;
			if(hintsLeft <= 0)
			{
				hintsLeft = 0;
			}
			PlayerPrefs.SetInt ("HintsLeft", hintsLeft);
			workDone = false;
			HintsManager.Instance.HintsTotalText.text = PlayerPrefs.GetInt ("HintsLeft").ToString ();
		}
	}

	/// <summary>
	/// Reveals letters of target 0. The first call shows the first half of the name, rounded down
	/// by integer division, so a 7-letter name shows 3 letters. Each later call adds the one letter
	/// at the index equal to the prefix length. When the prefix reaches the full length the target
	/// is marked discovered, which stops further hints for it.
	/// </summary>
	void processOne()
	{
		if (!discovered [0].ToUpper ().Equals(pokemons [0].ToUpper ())) {
			if (visibleHint [0].Length == 0) {
				letterIndex = 0;
				while (letterIndex < (pokemons [0].Length) / 2) {
					visibleHint [0] = visibleHint [0] + (pokemons [0] [letterIndex].ToString ().ToUpper ());
					HintsManager.Instance.Hints0Text.text = (visibleHint [0].ToUpper ());
					letterIndex++;
				}

			} else {
				visibleHint [0] = visibleHint [0] + (pokemons [0] [visibleHint [0].Length].ToString ().ToUpper ());
				HintsManager.Instance.Hints0Text.text = visibleHint [0];
				if (visibleHint [0].Length == pokemons [0].Length) {
					discovered [0] = (pokemons [0].ToUpper ());
				}
			}
			// Passes the rotation to target 1 and signals UpdateHints to charge a hint.
			iterator = 1;
			workDone = true;
		}
	}

	/// <summary>
	/// Same steps as processOne for target 1, then passes the rotation to target 2.
	/// </summary>
	void processTwo()
	{
		if (!discovered [1].ToUpper ().Equals(pokemons [1].ToUpper ())) {
			if (visibleHint [1].Length == 0) {
				letterIndex = 0;
				while (letterIndex < (pokemons [1].Length) / 2) {
					visibleHint [1] = visibleHint [1] + (pokemons [1] [letterIndex].ToString ().ToUpper ());
					HintsManager.Instance.Hints1Text.text = (visibleHint [1].ToUpper ());
					letterIndex++;
				}

			} else {
				visibleHint [1] = visibleHint [1] + (pokemons [1] [visibleHint [1].Length].ToString ().ToUpper ());
				HintsManager.Instance.Hints1Text.text = visibleHint [1];
				if (visibleHint [1].Length == pokemons [1].Length) {
					discovered [1] = (pokemons [1].ToUpper ());
				}
			}
			iterator = 2;
			workDone = true;
		}
	}

	/// <summary>
	/// Same steps as processOne for target 2, then passes the rotation back to target 0.
	/// </summary>
	void processThree()
	{
		if (!discovered [2].ToUpper ().Equals(pokemons [2].ToUpper ())) {
			if (visibleHint [2].Length == 0) {
				letterIndex = 0;
				while (letterIndex < (pokemons [2].Length) / 2) {
					visibleHint [2] = visibleHint [2] + (pokemons [2] [letterIndex].ToString ().ToUpper ());
					HintsManager.Instance.Hints2Text.text = (visibleHint [2].ToUpper ());
					letterIndex++;
				} 

			} else {
				visibleHint [2] = visibleHint [2] + (pokemons [2] [visibleHint [2].Length].ToString ().ToUpper ());
				HintsManager.Instance.Hints2Text.text = visibleHint [2];
				if (visibleHint [2].Length == pokemons [2].Length) {
					discovered [2] = (pokemons [2].ToUpper ());
				}
			}
			iterator = 0;
			workDone = true;
		}
	}

	/// <summary>
	/// Marks as discovered the target that label_main spells. If the hint rotation points at that
	/// target it moves to the next one; otherwise it stays put. Finding target 0 with iterator 0
	/// sets it to 1, while iterator 1 or 2 is left as it is.
	/// </summary>
	void CheckDiscovery()
	{
		if(label_main.text.ToUpper ().Equals (pokemons[0].ToUpper ()))
		{
			discovered [0] = (pokemons [0].ToUpper ());
			if (iterator == 2) {
				iterator = 2;
			} else {
				iterator = 1;
			}
		}
		if(label_main.text.ToUpper ().Equals (pokemons[1].ToUpper ()))
		{
			discovered [1] = (pokemons [1].ToUpper ());
			if (iterator == 0) {
				iterator = 0;
			} else {
				iterator = 2;
			}
		}
		if(label_main.text.ToUpper ().Equals (pokemons[2].ToUpper ()))
		{
			discovered [2] = (pokemons [2].ToUpper ());
			if (iterator == 1) {
				iterator = 1;
			} else {
				iterator = 0;
			}
		}
	}

	/// <summary>
	/// For each column, walks rows from the highest index down to 0. Inactive tiles take row
	/// numbers 0, 1 and so on in the order met and are moved above the row-0 tile. Active tiles
	/// take rows from ROWS-1 downward and keep their relative order because each is inserted at the
	/// front. The new list holds the inactive tiles first and then the active ones, so each list
	/// index equals the new row; with 2 inactive tiles in 8 rows, the six active ones get rows 2 to
	/// 7.
	/// </summary>
	public void CollapseGrid()
	{
		for (int col = 0; col < COLUMNS; col++)
		{
			List<Tile> tileColumn = gridTiles [col];
			List<Tile> newTileList = new List<Tile>(ROWS);
			int newRow = 0;
			int emptyRow = ROWS - 1;

			//Find empty cells
			List<Tile> emptyTiles = tileColumn.FindAll( e => !e.gameObject.activeSelf);
			// FindAll keeps ascending row order. Reversed, it matches the descending walk below,
			// so the first inactive tile met, which gets row 0, sits at index 0 of the new list.
			emptyTiles.Reverse();
			int newOffset = emptyTiles.Count;

			// Row 0 is visited last, so its tile has not been moved yet when the other tiles read
			// its position.
			for (int row = tileColumn.Count - 1; row >= 0; row--)
			{
				if(tileColumn[row].gameObject.activeSelf == false)
				{
					//Change the row
					tileColumn[row].row = newRow;

					//Adust position
					Vector3 pos = tileColumn[row].transform.position;
					// Empty tiles are stacked above row 0's tile, Tile.size (2.4) units apart. With
					// 2 empty tiles, the first one met is placed 4.8 above and the second 2.4 above.
					pos.y = (tileColumn [0].transform.position.y) + ((newOffset - newRow) * Tile.size);
					tileColumn [row].transform.position = pos;

					newRow++;
				} else
				{
					tileColumn[row].row = emptyRow;
					emptyRow--;
					newTileList.Insert (0, tileColumn [row]);
				}
			}
			newTileList.InsertRange (0, emptyTiles);		
			// UpdateData runs only after every tile in the column has its new row and position.
			foreach(Tile tile in newTileList)
			{
				tile.UpdateData ();
			}

			//Update Column
			gridTiles [col] = newTileList;
		}
	}

	/// <summary>
	/// Creates one Tile per cell, column by column, sets its grid position, parents it under this
	/// object and records the cell; it then shuffles the recorded cells with WordData.ShuffleList.
	/// Each call assigns new lists to all three fields.
	/// </summary>
	void BuildShuffledIndexes()
	{
			tiles = new List<Tile> ();
			gridTiles = new List<List<Tile>> ();
			gridIndexes = new List<Cell> ();

		for (int col = 0; col < COLUMNS; col++) {
			List<Tile> lt = new List<Tile> ();
			for (int row = 0; row < ROWS; row++) {
				Cell cell = new Cell ();
					cell.column = col;
					cell.row = row;
					gridIndexes.Add (cell);

					GameObject go = (GameObject)Instantiate (gridTileGO);
					Tile newTile = go.GetComponent<Tile> ();
					newTile.SetTilePosition (this, col, row);
					go.transform.parent = this.gameObject.transform;
					tiles.Add (newTile);
					lt.Add (newTile);
			}
			gridTiles.Add (lt);
		}
		WordData.ShuffleList (gridIndexes);

	}

	/// <summary>
	/// Fills every cell with filler letters before loading the level, so the level writes its
	/// target names after the filler. Letters come from words drawn with WordData.GetRandomWord(0)
	/// and go to cells in shuffled order, so a 4-letter filler word lands on four random cells
	/// rather than in a line. A new word is drawn once the current one is used up.
	/// </summary>
	public void BuildGrid()
	{
		WordData wordData = GetComponent<WordData> ();
		wordSource = wordData.GetRandomWord (0);

		foreach(Cell cell in gridIndexes)
		{
			gridTiles [cell.column] [cell.row].SetTileData (wordSource [wordSourceIndex]);
			wordSourceIndex++;
			if(wordSourceIndex == wordSource.Length)
			{
				wordSource = wordData.GetRandomWord (0);
				wordSourceIndex = 0;
			}
		}
		this.LoadPokeLevel ();
	}

	/// <summary>
	/// Reads the saved level and calls its setup. A value outside 1 to 25, including the 0 that
	/// GetInt returns for a missing key, only logs and leaves pokemons as it was.
	/// </summary>
	void LoadPokeLevel()
	{
		int level = PlayerPrefs.GetInt("currentLevel");
		if(level >= 1 && level <= 25)
		{
			switch(level)
			{
			case 1:
				this.PokeLevel1 ();
				break;
			case 2:
				this.PokeLevel2 ();
				break;
			case 3:
				this.PokeLevel3();
				break;
			case 4:
				this.PokeLevel4 ();
				break;
			case 5:
				this.PokeLevel5 ();
				break;
			case 6:
				this.PokeLevel6 ();
				break;
			case 7:
				this.PokeLevel7 ();
				break;
			case 8:
				this.PokeLevel8 ();
				break;
			case 9:
				this.PokeLevel9 ();
				break;
			case 10:
				this.PokeLevel10 ();
				break;
			case 11:
				this.PokeLevel11 ();
				break;
			case 12:
				this.PokeLevel12 ();
				break;
			case 13:
				this.PokeLevel13 ();
				break;
			case 14:
				this.PokeLevel14 ();
				break;
			case 15:
				this.PokeLevel15 ();
				break;
			case 16:
				this.PokeLevel16 ();
				break;
			case 17:
				this.PokeLevel17 ();
				break;
			case 18:
				this.PokeLevel18 ();
				break;
			case 19:
				this.PokeLevel19 ();
				break;
			case 20:
				this.PokeLevel20 ();
				break;
			case 21:
				this.PokeLevel21 ();
				break;
			case 22:
				this.PokeLevel22 ();
				break;
			case 23:
				this.PokeLevel23 ();
				break;
			case 24:
				this.PokeLevel24 ();
				break;
			case 25:
				this.PokeLevel25 ();
				break;
			default:
				break;
			}
		} else{
			UnityEngine.Debug.Log ("Levels out of range!");
		}


	
	}
	/// <summary>
	/// Each PokeLevel method takes three names from column 1 of PokedexManager's pokedex table at
	/// fixed rows, lowercases them and then calls its generator.
	/// </summary>
	void PokeLevel1()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [2, 1].ToLower (), PokedexManager.Instance.pokedex [11, 1].ToLower (), PokedexManager.Instance.pokedex [41, 1].ToLower ()};
		GeneratePokeLevel1 ();
	}

	/// <summary>
	/// Each generator writes a name one letter per cell. gridTiles[i + k][r] runs across columns in
	/// row r, and gridTiles[c][i + k] runs down column c. Here the first name runs across row 4
	/// from column 1, the second down column 5 from row 1, and the third down column 6 from row 3.
	/// </summary>
	void GeneratePokeLevel1()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i + 1] [4].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [5] [i + 1].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [6] [i + 3].SetTileData (pokemons [2] [i]);
		}
	}
		


	void PokeLevel2()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [14, 1].ToLower (), PokedexManager.Instance.pokedex [30, 1].ToLower (), PokedexManager.Instance.pokedex [23, 1].ToLower ()};
		GeneratePokeLevel2 ();
	}

	/// <summary>
	/// First name across row 0 from column 2, second down column 6 from row 0, third across row 6
	/// from column 3.
	/// </summary>
	void GeneratePokeLevel2()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i + 2] [0].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [6] [i].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i + 3] [6].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel3()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [63, 1].ToLower (), PokedexManager.Instance.pokedex [85, 1].ToLower (), PokedexManager.Instance.pokedex [97, 1].ToLower ()};
		GeneratePokeLevel3 ();
	}

	void GeneratePokeLevel3()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i + 2] [3].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [4] [i].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i + 1] [7].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel4()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [95, 1].ToLower (), PokedexManager.Instance.pokedex [96, 1].ToLower (), PokedexManager.Instance.pokedex [132, 1].ToLower ()};
		GeneratePokeLevel4 ();
	}

	void GeneratePokeLevel4()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i + 3] [2].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [3] [i].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [5] [i + 1].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel5()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [100, 1].ToLower (), PokedexManager.Instance.pokedex [84, 1].ToLower (), PokedexManager.Instance.pokedex [64, 1].ToLower ()};
		GeneratePokeLevel5 ();
	}

	void GeneratePokeLevel5()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [6] [i + 1].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [i + 2] [2].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [2] [i].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel6()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [88, 1].ToLower (), PokedexManager.Instance.pokedex [89, 1].ToLower (), PokedexManager.Instance.pokedex [93, 1].ToLower ()};
		GeneratePokeLevel6 ();
	}

	void GeneratePokeLevel6()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [5] [i + 1].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [i] [3].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i] [5].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel7()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [145, 1].ToLower (), PokedexManager.Instance.pokedex [25, 1].ToLower (), PokedexManager.Instance.pokedex [98, 1].ToLower ()};
		GeneratePokeLevel7 ();
	}

	/// <summary>
	/// First name down column 0 from row 0, second across row 2 from column 0, third down column 3
	/// from row 0.
	/// </summary>
	void GeneratePokeLevel7()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [0] [i].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [i] [2].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [3] [i].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel8()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [92, 1].ToLower (), PokedexManager.Instance.pokedex [94, 1].ToLower (), PokedexManager.Instance.pokedex [44, 1].ToLower ()};
		GeneratePokeLevel8 ();
	}

	void GeneratePokeLevel8()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i] [2].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [0] [i + 2].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [4] [i + 1].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel9()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [24, 1].ToLower (), PokedexManager.Instance.pokedex [56, 1].ToLower (), PokedexManager.Instance.pokedex [131, 1].ToLower ()};
		GeneratePokeLevel9 ();
	}

	void GeneratePokeLevel9()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i + 1] [2].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [1] [i + 1].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [7] [i].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel10()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [126, 1].ToLower (), PokedexManager.Instance.pokedex [52, 1].ToLower (), PokedexManager.Instance.pokedex [66, 1].ToLower ()};
		GeneratePokeLevel10 ();
	}

	void GeneratePokeLevel10()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i + 2] [1].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [5] [i + 1].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [3] [i].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel11()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [54, 1].ToLower (), PokedexManager.Instance.pokedex [37, 1].ToLower (), PokedexManager.Instance.pokedex [87, 1].ToLower ()};
		GeneratePokeLevel11 ();
	}

	void GeneratePokeLevel11()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [1] [i].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [i] [4].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i + 1] [3].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel12()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [78, 1].ToLower (), PokedexManager.Instance.pokedex [60, 1].ToLower (), PokedexManager.Instance.pokedex [57, 1].ToLower ()};
		GeneratePokeLevel12 ();
	}

	void GeneratePokeLevel12()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i] [5].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [1] [i].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [5] [i].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel13()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [147, 1].ToLower (), PokedexManager.Instance.pokedex [59, 1].ToLower (), PokedexManager.Instance.pokedex [50, 1].ToLower ()};
		GeneratePokeLevel13 ();
	}

	/// <summary>
	/// First name down column 6 from row 0, second across row 5 from column 0, third across row 3
	/// from column 1.
	/// </summary>
	void GeneratePokeLevel13()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [6] [i].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [i] [5].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i + 1] [3].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel14()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [123, 1].ToLower (), PokedexManager.Instance.pokedex [121, 1].ToLower (), PokedexManager.Instance.pokedex [141, 1].ToLower ()};
		GeneratePokeLevel14 ();
	}

	void GeneratePokeLevel14()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i + 1] [4].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [7] [i + 1].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [4] [i].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel15()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [130, 1].ToLower (), PokedexManager.Instance.pokedex [134, 1].ToLower (), PokedexManager.Instance.pokedex [105, 1].ToLower ()};
		GeneratePokeLevel15 ();
	}

	void GeneratePokeLevel15()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i] [4].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [3] [i].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i] [6].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel16()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [136, 1].ToLower (), PokedexManager.Instance.pokedex [137, 1].ToLower (), PokedexManager.Instance.pokedex [22, 1].ToLower ()};
		GeneratePokeLevel16 ();
	}

	void GeneratePokeLevel16()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i] [6].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [6] [i].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i + 2] [1].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel17()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [135, 1].ToLower (), PokedexManager.Instance.pokedex [138, 1].ToLower (), PokedexManager.Instance.pokedex [133, 1].ToLower ()};
		GeneratePokeLevel17 ();
	}

	void GeneratePokeLevel17()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i] [1].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [i] [2].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i + 1] [7].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel18()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [53, 1].ToLower (), PokedexManager.Instance.pokedex [139, 1].ToLower (), PokedexManager.Instance.pokedex [120, 1].ToLower ()};
		GeneratePokeLevel18 ();
	}

	void GeneratePokeLevel18()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i] [4].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [3] [i + 1].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i] [7].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel19()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [150, 1].ToLower (), PokedexManager.Instance.pokedex [143, 1].ToLower (), PokedexManager.Instance.pokedex [77, 1].ToLower ()};
		GeneratePokeLevel19 ();
	}

	void GeneratePokeLevel19()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i] [3].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [5] [i + 1].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i] [6].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel20()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [65, 1].ToLower (), PokedexManager.Instance.pokedex [68, 1].ToLower (), PokedexManager.Instance.pokedex [74, 1].ToLower ()};
		GeneratePokeLevel20 ();
	}

	void GeneratePokeLevel20()
	{
		// First name across row 0 from column 0, second down column 7 from row 1, third down
		// column 0 from row 1.
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i] [0].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [7] [i + 1].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [0] [i + 1].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel21()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [7, 1].ToLower (), PokedexManager.Instance.pokedex [13, 1].ToLower (), PokedexManager.Instance.pokedex [67, 1].ToLower ()};
		GeneratePokeLevel21 ();
	}

	void GeneratePokeLevel21()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i] [7].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [7] [i + 2].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [i + 1] [4].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel22()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [104, 1].ToLower (), PokedexManager.Instance.pokedex [21, 1].ToLower (), PokedexManager.Instance.pokedex [46, 1].ToLower ()};
		GeneratePokeLevel22 ();
	}

	void GeneratePokeLevel22()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [5] [i].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [i] [3].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [4] [i + 1].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel23()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [80, 1].ToLower (), PokedexManager.Instance.pokedex [124, 1].ToLower (), PokedexManager.Instance.pokedex [112, 1].ToLower ()};
		GeneratePokeLevel23 ();
	}

	void GeneratePokeLevel23()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i + 1] [5].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [0] [i + 2].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [7] [i + 1].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel24()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [34, 1].ToLower (), PokedexManager.Instance.pokedex [16, 1].ToLower (), PokedexManager.Instance.pokedex [127, 1].ToLower ()};
		GeneratePokeLevel24 ();
	}

	void GeneratePokeLevel24()
	{
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [i] [1].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [1] [i].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [5] [i].SetTileData (pokemons [2] [i]);
		}
	}

	void PokeLevel25()
	{
		pokemons = new string[]{PokedexManager.Instance.pokedex [26, 1].ToLower (), PokedexManager.Instance.pokedex [32, 1].ToLower (), PokedexManager.Instance.pokedex [48, 1].ToLower ()};
		GeneratePokeLevel25 ();
	}

	void GeneratePokeLevel25()
	{
		// First name down column 2 from row 2, second across row 4 from column 1, third down
		// column 7 from row 0.
		for(int i = 0; i < pokemons [0].Length; i++)
		{
			gridTiles [2] [i + 2].SetTileData (pokemons [0] [i]);
		}

		for(int i = 0; i < pokemons [1].Length; i++)
		{
			gridTiles [i + 1] [4].SetTileData (pokemons [1] [i]);
		}

		for(int i = 0; i < pokemons [2].Length; i++)
		{
			gridTiles [7] [i].SetTileData (pokemons [2] [i]);
		}
	}

	/// <summary>
	/// Column and row of one grid cell. It is a value type, so shuffling the list reorders copies
	/// of the pairs and never touches the tiles themselves.
	/// </summary>
	struct Cell
	{
		public int row;
		public int column;

	}

}
