using UnityEngine;

/// <summary>
/// The game's sound effects, reached through Instance.
/// </summary>
public class SoundManager : MonoBehaviour {

	static SoundManager instance;
	public static SoundManager Instance {
		get {
			return instance;
		}
	}

	public AudioSource buttonSound, hintSound, wordDiscovered, insufficientBalance, successfulPurchase;

	void Awake () {
		instance = this;
	}
}
