using UnityEngine;

/// <summary>
/// One letter of the grid. Its background sprite shows the state: tileSprites 0 normal, 1 selected,
/// 2 found.
/// </summary>
public class Tile : MonoBehaviour {

	/// <summary>
	/// Distance between neighbouring tiles; CollapseGrid and TileCloseToPoint use the same pitch.
	/// </summary>
	public static float size = 2.4f;

	public GameObject tileBg;
	public Sprite[] tileSprites;
	public TextMesh letter;

	[HideInInspector]
	public int row, column;
	[HideInInspector]
	public char TypeChar;
	Grid grid;

	public void SetTilePosition (Grid grid, int column, int row) {
		this.grid = grid;
		this.column = column;
		this.row = row;
		UpdateData ();
	}

	/// <summary>
	/// Places the tile at its row and column, the inverse of WordGame.TileCloseToPoint.
	/// </summary>
	public void UpdateData () {
		transform.position = new Vector3 (column * size - grid.GRID_OFFSET_X, grid.GRID_OFFSET_Y - row * size, 0);
	}

	public void SetTileData (char c) {
		TypeChar = c;
		letter.text = c.ToString ().ToUpper ();
	}

	public void Select (bool on) {
		tileBg.GetComponent<SpriteRenderer> ().sprite = tileSprites [on ? 1 : 0];
	}
}
