using UnityEngine;

/// <summary>
/// Shown by the level list once a level is chosen; it loads the game scene.
/// </summary>
public class LoadingScreen : MonoBehaviour {

	void Start () {
		Application.LoadLevelAsync ("GameScene");
	}
}
