/*
 * Runs a word-tracing game as a singleton. InitGame builds the grid, and it must run before Update
 * or any touch handler, since those use grid and selectedTiles. Touch down starts a selection,
 * touch move adds orthogonally adjacent tiles and shows the letters so far, and touch up checks a
 * word of three or more tiles against WordData. Update copies the grid's label into wordLabel each
 * frame, handles Escape, and shows the game-over view once grid.isLevelFinished is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class WordGame : MonoBehaviour {

	static WordGame instance = null;
	
	[HideInInspector]
	public Tile selectedTile;
	[HideInInspector]
	public List<Tile> selectedTiles;
	[HideInInspector]
	public TextMesh statusLabel;
	public TextMesh wordLabel;
	Grid grid;
	WordData wordData;
	char[] word;
    public GameObject GameLevel, GameView, GameOverObj, NextLevelBtn;
    public Camera gridCamera;

	public static WordGame Instance {
	  get
	    {
	      return instance;
	    }
    }

    void Awake() {
      // Each Awake overwrites the shared instance, so the last WordGame awakened is the one
      // Instance returns.
      instance = this;
	}

    public void InitGame()
    {
        GameOverObj.SetActive(false);
        GameView.SetActive(true);
        grid = GetComponent<Grid>();
        wordData = GetComponent<WordData>();

        selectedTiles = new List<Tile>();
        selectedTile = null;

        grid.BuildGrid();
        grid.label_main.text = "catch 'em all";
        grid.isLevelFinished = false;
    }

	void Update() {
		// The handlers write statusLabel.text, and the next frame copies it into wordLabel.
		statusLabel = grid.label_main;
		wordLabel.text = statusLabel.text;

      if(Input.GetKeyUp(KeyCode.Escape))
      {
        GameLevel.SetActive(false);
        Application.LoadLevelAsync("MainMenu");
      }

      if (grid.isLevelFinished)
      {
          GameOverObj.SetActive(true);
          GameView.SetActive(false);
          // GetInt returns 0 when the key is absent, so the next-level button is hidden only from
          // level 25 upward.
          if (PlayerPrefs.GetInt("currentLevel") >= 25)
          {
              Debug.Log("Level limit exceeded");
              NextLevelBtn.SetActive(false);
          }
      }
    }

	public void HandleTouchDown(Vector2 touch) {
		// Each touch down starts a fresh selection and unhighlights the previously selected tile.
		selectedTiles.Clear();
		if (selectedTile != null) {
			selectedTile.Select(false);
		}

		selectedTile = TileCloseToPoint(touch);
		
		if (selectedTile != null) {
			selectedTile.Select(true);
			if (!selectedTiles.Contains(selectedTile)) {
				selectedTiles.Add(selectedTile);
			}
		}
	}

	public void HandleTouchUp(Vector2 touch) {
		// Traces shorter than three tiles are ignored, and their list is left for the next touch
		// down to clear.
		if (selectedTile == null || selectedTiles.Count < 3) { return; }

		if (selectedTile != null) {
			selectedTile.Select(false);
			selectedTile = null;
		}
		
		word = new char[selectedTiles.Count];
		for (var i = 0; i < selectedTiles.Count; i++) {
			var tile = selectedTiles[i];
			word[i] = tile.TypeChar;
			tile.Select(false);
		}
		var w = new string(word);
		statusLabel.text = w.ToUpper();
		
		// The check uses the letters as the tiles give them; only the label is uppercased.
		if (wordData.IsValidWord(w)) {
			for (int i = 0; i < selectedTiles.Count; i++)
			 {
              var tile = selectedTiles[i];
              selectedTiles[i].tileBg.GetComponent<SpriteRenderer>().sprite = tile.tileSprites[2];
			 }

            // Only the even values 0, 2 and 4 step to the next odd value; any other count stays
            // unchanged.
            if(grid.count == 0)
			{
			  grid.count = 1;
			}
			else if(grid.count == 2)
			{
			  grid.count = 3;
			}
			else if(grid.count == 4)
			{
			  grid.count = 5;
			}
		}
		
		selectedTiles.Clear();
	}

	public void HandleTouchMove(Vector2 touch) {
		if (selectedTile == null) { return; }
		
		var tile = TileCloseToPoint(touch);
		
		// Check if the tile we are touching is different from the currently selected tile, then we also check if the tile is a sibling
		// in the grid (on the same row and an adjacent column), or one tile above or below in the same column
		if (tile != null && tile != selectedTile) {
			// A tile that is diagonal or farther away leaves selectedTile unchanged. The Contains
			// check below then adds nothing.
			if (tile.row == selectedTile.row) {
				if (tile.column == selectedTile.column - 1 || tile.column == selectedTile.column + 1) {
					selectedTile = tile;
				}
			} 
			if (tile.column == selectedTile.column) {
				if (tile.row == selectedTile.row - 1 || tile.row == selectedTile.row + 1) {
					selectedTile = tile;
				}			
			}
			
			selectedTile.Select(true);
			if (!selectedTiles.Contains(selectedTile)) {
				selectedTiles.Add(selectedTile);
			}
			
			char[] word = new char[selectedTiles.Count];
			for (var i = 0; i < selectedTiles.Count; i++) {
				var tile2 = selectedTiles[i];
				word[i] = tile2.TypeChar;
			}
			var w = new string(word);
			statusLabel.text = w.ToUpper();
		} else if (tile != null && !selectedTiles.Contains(tile)) {
			Debug.Log("BACKTRACK");
		}
	}

	// Calculate the position of the tile from ScreenToWorldPoint and get the index of the column and row with Mathf.FloorToInt
	public Tile TileCloseToPoint(Vector2 point) {
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(point);
      mousePos.z = 0;

		// Only points inside this fixed world-space rectangle map to a tile.
		if(mousePos.x >= -7.55f && mousePos.x <= 12.7f && mousePos.y >= -11.11f && mousePos.y <= 9.2f)
      {
      	// The half-tile shift rounds to the nearest tile centre. For example, with size 2 and
      	// offset 6, x = -1 gives floor(6/2) = column 3.
      	int column = Mathf.FloorToInt((mousePos.x + grid.GRID_OFFSET_X + Tile.size * 0.5f) / Tile.size);
          if (column < 0) column = 0;
          if (column >= grid.COLUMNS) column = grid.COLUMNS - 1;                              
      	// Rows count downward, so y is subtracted. Out-of-range results are clamped to the edge
      	// row.
      	int row = Mathf.FloorToInt((grid.GRID_OFFSET_Y + Tile.size * 0.5f - mousePos.y) / Tile.size);
          if (row < 0) row = 0;
          if (row >= grid.ROWS) row = grid.ROWS - 1;
       
          // The grid is indexed by column first, then row.
          return grid.gridTiles[column][row]; 
      }

      else
      {
        try
        {
            // A point outside the rectangle never yields a tile: the negative index throws, and the
            // touch handlers get null.
            return grid.gridTiles[-1][-1];
        }
        catch (System.ArgumentOutOfRangeException e)
        {
            Debug.Log("lol " + e.Message);
            return null;
        }
      }

      
	}
}
