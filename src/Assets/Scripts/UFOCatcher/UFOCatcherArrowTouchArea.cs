/*
 * An on-screen arrow that moves the claw sideways: each frame it is touched it asks the claw to
 * move its way, but only during play with the claw in its move state; ending or moving a touch
 * anywhere stops it.
 */
using UnityEngine;

public class UFOCatcherArrowTouchArea : MonoBehaviour, ITouchable2D {

	//-1 left arrow, 1 right arrow
	public int direction;

	private UFOCatcherClaw clawRef;
	private UFOCatcherGameMode gameModeRef;

	void Start () {
		GameObject claw = GameObject.Find ("Claw");
		clawRef = claw.GetComponent<UFOCatcherClaw> ();

		GameObject gameMode = GameObject.Find ("GameMode");
		gameModeRef = gameMode.GetComponent<UFOCatcherGameMode> ();
	}

	private void moveClaw(){
		// Checked on every stayed frame, so a held arrow stops being obeyed once the claw drops.
		if(gameModeRef.getGameState() == UFOCatcherGameMode.UFO_GAME_STATE_PLAY && clawRef.state == UFOCatcherClaw.CLAW_STATE_MOVE){
			if(direction < 0){
				clawRef.moveLeft();
			}
			else{
				clawRef.moveRight();
			}
		}
	}

	public void OnTouchBegan(Vector2 point){
		moveClaw();
	}
	
	public void OnTouchEnded(){
		clawRef.moveStop();
	}
	
	public void OnTouchMoved(Vector2 point){
		
	}
	
	public void OnTouchStayed(Vector2 point){
		moveClaw();
	}
	
	public void OnTouchEndedAnywhere(){
		clawRef.moveStop();
	}
	
	public void OnTouchMovedAnywhere(Vector2 point){
		clawRef.moveStop();
	}
	
	public void OnTouchStayedAnywhere(){
		
	}
}
