/*
 * Sends touches to ITouchable2D components on layer 17 while the game is not paused. Each frame,
 * every touch is raycast as a point at its world position. A hit sends that touch's phase to the
 * hit object, and a began phase records the touch index. A miss sends the phase to the last
 * touched object as an Anywhere callback, but only for the recorded index.
 */
using UnityEngine;

public class RateGameTouchLogic2D : MonoBehaviour 
{
	/// <summary>
	/// The index of the touch being handled. It is public and static so other code can read it
	/// during the callbacks.
	/// </summary>
	public static int currTouch = 0;
	
	private RaycastHit2D hit;
	
	private ITouchable2D touchedObject;

	/// <summary>
	/// It starts at 64, which matches no touch index in practice, so no Anywhere callback fires
	/// before a touch begins on an object.
	/// </summary>
	int touch2Watch = (1 << 6); //Touch == 1000000
	int layerMask = ( 1 << 17 );

	UFOCatcherGameMode gameMode;

	void Start(){
		GameObject gameModeObj = GameObject.Find("GameMode");
		gameMode = gameModeObj.GetComponent<UFOCatcherGameMode>();
	}

	
	private void Update () 
	{ 
		if(gameMode.getGameState() != UFOCatcherGameMode.UFO_GAME_STATE_PAUSE){

			for(int i = 0; i < Input.touchCount; ++i) 
			{   
				currTouch = i;

				// A zero direction makes the raycast a point test, and layerMask limits hits to
				// layer 17.
				hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position), Vector2.zero, Mathf.Infinity, layerMask);
				
				if(hit.collider != null)
				{
					touchedObject = hit.collider.gameObject.transform.GetComponent(typeof(ITouchable2D)) as ITouchable2D;
					if(touchedObject != null)
					{
						switch(Input.GetTouch(i).phase)
						{
						case  TouchPhase.Began: touchedObject.OnTouchBegan(hit.centroid);  touch2Watch = currTouch;break;
						// The stored object is cleared when its touch ends, so later misses send
						// it no Anywhere calls.
						case  TouchPhase.Ended: touchedObject.OnTouchEnded(); touchedObject = null; break;
						case  TouchPhase.Moved: touchedObject.OnTouchMoved(hit.centroid); break;
						case  TouchPhase.Stationary: touchedObject.OnTouchStayed(hit.centroid); break;
						}
					}
				}
				else
				{ 
					if(touchedObject != null && touch2Watch == currTouch)
					{
						switch(Input.GetTouch(i).phase)
						{
						case  TouchPhase.Ended: touchedObject.OnTouchEndedAnywhere(); touchedObject = null; break;
						case  TouchPhase.Moved: touchedObject.OnTouchMovedAnywhere(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position)); break;
						case  TouchPhase.Stationary: touchedObject.OnTouchStayedAnywhere(); break;
						}
					}
				}
			}
		}
	}  
}
