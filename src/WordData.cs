using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The words the grid accepts: the pokedex's names in lower case. Once they are loaded the level
/// starts.
/// </summary>
public class WordData : MonoBehaviour {

	List<string> words;

	void Start () {
		words = new List<string> ();
		// Row 0 is the header; each later row holds one name in column 1.
		for (int row = 1; row < PokedexManager.Instance.pokedex.GetLength (0); row++) {
			words.Add (PokedexManager.Instance.pokedex [row, 1].ToLower ());
		}
		GetComponent<WordGame> ().InitGame ();
	}

	/// <summary>
	/// A random word of that length; 0 takes any length.
	/// </summary>
	public string GetRandomWord (int length) {
		List<string> pool = length == 0 ? words : words.FindAll (w => w.Length == length);
		return pool [Random.Range (0, pool.Count)];
	}

	public bool IsValidWord (string word) {
		return words.Contains (word);
	}

	/// <summary>
	/// Shuffles the list in place.
	/// </summary>
	public static void ShuffleList<T> (List<T> list) {
		for (int i = list.Count - 1; i > 0; i--) {
			int j = Random.Range (0, i + 1);
			T item = list [i];
			list [i] = list [j];
			list [j] = item;
		}
	}
}
