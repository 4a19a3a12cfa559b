using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {

	public GameObject SplashScreenObj;
	public GameObject MainMenuObj;

	// Use this for initialization
	IEnumerator Start () {
	  // Start runs once as a coroutine, so the menu replaces the splash only after two seconds.
	  yield return new WaitForSeconds(2);
	  SplashScreenObj.SetActive(false);	
	  MainMenuObj.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
