/*
 * Works as the tap-to-start button. A touch while the game mode is READY hides this object and
 * turns off its collider. It then generates credit coins and power-ups, starts the game mode, and
 * raises the advertisement game count before unpausing. The other ITouchable2D callbacks are
 * empty.
 */
using UnityEngine;

public class UFOCatcherStartTouchArea : MonoBehaviour, ITouchable2D {

	private UFOCatcherGameMode gameModeRef;
	private UFOCatcherCreditCoinGenerator coinGenRef;
	private PowerUpsMenu powerUpsMenuRef;


	// Use this for initialization
	void Start () {
		GameObject gameMode = GameObject.Find ("GameMode");
		gameModeRef = gameMode.GetComponent<UFOCatcherGameMode> ();


		GameObject coinGen = GameObject.Find ("CreditCoinGenerator");
		coinGenRef = coinGen.GetComponent<UFOCatcherCreditCoinGenerator>();

		GameObject powerUps = GameObject.Find ("PowerUps");
		powerUpsMenuRef = powerUps.GetComponent<PowerUpsMenu>();
	}

	public void disableCollider(){
		// Both toggles act only while the button is visible, so once a start press hides it, the
		// collider stays off whichever toggle is called.
		if(GetComponent<Renderer>().enabled){
			GetComponent<Collider2D>().enabled = false;
		}
	}
	
	public void enableCollider(){
		if(GetComponent<Renderer>().enabled){
			GetComponent<Collider2D>().enabled = true;
		}
	}

	public void OnTouchBegan(Vector2 point){

		if(gameModeRef.getGameState() == UFOCatcherGameMode.UFO_GAME_STATE_READY ){


			GetComponent<Renderer>().enabled = false;
			GetComponent<Collider2D>().enabled = false;

			//generate coins
			coinGenRef.generateCoins();
			powerUpsMenuRef.generatePowerUps();
			gameModeRef.start();

			Advertisements.increaseNumOfGames();
			Advertisements.unPauseGame();
		}
	}
	
	public void OnTouchEnded(){
		
	}
	
	public void OnTouchMoved(Vector2 point){
		
	}
	
	public void OnTouchStayed(Vector2 point){
		
	}
	
	public void OnTouchEndedAnywhere(){
		
	}
	
	public void OnTouchMovedAnywhere(Vector2 point){
		
	}
	
	public void OnTouchStayedAnywhere(){
		
	}
}
