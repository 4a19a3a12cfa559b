/*
 * Each frame, the first touch is forwarded to WordGame's HandleTouchDown, HandleTouchUp or
 * HandleTouchMove. The mouse is read only when no touch exists.
 */
using UnityEngine;

public class InputController : MonoBehaviour {

	public WordGame game;

	void Update () {

		if (Input.touches.Length > 0) {

			Touch t = Input.touches[0];
		
			if(t.phase == TouchPhase.Began){
				game.HandleTouchDown(t.position);
			}else if(t.phase == TouchPhase.Ended ||
                     t.phase == TouchPhase.Canceled){
				game.HandleTouchUp(t.position);
			}else if(t.phase == TouchPhase.Moved ||
                     t.phase == TouchPhase.Stationary){
				game.HandleTouchMove(t.position);
			}

			// This runs for every touch phase, so Began and Ended frames also call
			// HandleTouchMove.
			game.HandleTouchMove (t.position);
			
		}else if (Input.GetMouseButtonDown (0)) {
			game.HandleTouchDown(Input.mousePosition);
		} else if (Input.GetMouseButtonUp (0)) {
			game.HandleTouchUp(Input.mousePosition);
		} else {
			game.HandleTouchMove(Input.mousePosition);
		}	

	}

}
