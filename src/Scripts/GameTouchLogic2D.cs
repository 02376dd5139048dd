using UnityEngine;

public class GameTouchLogic2D : MonoBehaviour {
	RaycastHit2D hit;
	ITouchable2D touchedObject = null;

	public static int currTouch = 0;
	UFOCatcherGameMode gameMode;

	private int touch2Watch = 64;
	private int layerMask = (1<<0);

	// Use this for initialization
	void Start () {
		GameObject gameModeObj= GameObject.Find ("GameMode");
		gameMode= gameModeObj.GetComponent<UFOCatcherGameMode> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (gameMode.getGameState () != UFOCatcherGameMode.UFO_GAME_STATE_PAUSE) {
			for (int i = 0; i < Input.touchCount; i++) {
				currTouch = i;

				//Check whether it's a gameover state, if yes, detect 'UI' touches
				if (gameMode.getGameState () == UFOCatcherGameMode.UFO_GAME_STATE_GAMEOVER) {
					hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.GetTouch (i).position), Vector2.zero, Mathf.Infinity, 
						layerMask);
				} else {
					hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.GetTouch (i).position), Vector2.zero); //If game not over, detect all collider object touches.
				}
					
				if (hit.collider != null) {
					touchedObject = hit.collider.gameObject.transform.GetComponent (typeof(ITouchable2D)) as ITouchable2D;
					if (touchedObject != null) {
						
						switch (Input.GetTouch (i).phase) {
						case TouchPhase.Began:
								touchedObject.OnTouchBegan (hit.centroid);
								touch2Watch = currTouch;
							break;
						case TouchPhase.Ended:
								touchedObject.OnTouchEnded ();
								touchedObject = null;
							break;
						case TouchPhase.Moved:
								touchedObject.OnTouchMoved (hit.centroid);
							break;
						case TouchPhase.Stationary:
								touchedObject.OnTouchStayed (hit.centroid);
							break;
						}
					}
				} else {
					if(touchedObject != null && touch2Watch == currTouch){//this piece of code make sure a touch started from an object will react to 
																	//touchesEndedAnywhere and touchesMovedAnywhere.
						switch (Input.GetTouch (i).phase) {
						case TouchPhase.Ended:
							touchedObject.OnTouchEndedAnywhere();
							touchedObject = null;
							break;
						case TouchPhase.Moved:
							touchedObject.OnTouchMovedAnywhere(Camera.main.ScreenToWorldPoint (Input.GetTouch (i).position));
							break;
						case TouchPhase.Stationary:
							touchedObject.OnTouchStayedAnywhere();
							break;
						}
					}
				}
			}
		}
	}
}
