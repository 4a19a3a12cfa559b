using UnityEngine;

/// <summary>
/// Holds the pokedex table read from the text asset "pokedex": a line a row, a comma a column. Row
/// 0 is the header and row n holds national number n.
/// </summary>
public class PokedexManager : MonoBehaviour {

	static PokedexManager instance;
	public static PokedexManager Instance {
		get {
			return instance;
		}
	}

	[HideInInspector]
	public string[,] pokedex;

	void Awake () {
		instance = this;
		string[] lines = Resources.Load<TextAsset> ("pokedex").text.Trim ().Split ('\n');
		pokedex = new string[lines.Length, lines [0].Split (',').Length];
		for (int row = 0; row < lines.Length; row++) {
			string[] cells = lines [row].Trim ().Split (',');
			for (int column = 0; column < cells.Length; column++) {
				pokedex [row, column] = cells [column];
			}
		}
	}
}
