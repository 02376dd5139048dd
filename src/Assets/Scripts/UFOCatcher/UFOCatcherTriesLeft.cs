/*
 * Keeps the try count and mirrors it with three heart sprites. show resets the count to 3 with
 * every heart visible, and decrease hides hearts from the third down. Reaching 0 sets the
 * game-over state and creates loseObject 1.2 s later.
 */
using UnityEngine;
using System.Collections;

public class UFOCatcherTriesLeft : MonoBehaviour {
	
	public GameObject loseObject;
	
	private SpriteRenderer heartRend1;
	private SpriteRenderer heartRend2;
	private SpriteRenderer heartRend3;
	
	private UFOCatcherGameMode gameModeRef;	
	
	public int tries;
	
	
	
	void Start () {
		GameObject heart1 = GameObject.Find ("Tries/Heart1");
		heartRend1 = heart1.GetComponent<SpriteRenderer> ();

		GameObject heart2 = GameObject.Find ("Tries/Heart2");
		heartRend2 = heart2.GetComponent<SpriteRenderer> ();

		GameObject heart3 = GameObject.Find ("Tries/Heart3");
		heartRend3 = heart3.GetComponent<SpriteRenderer> ();

		GameObject gameMode = GameObject.Find ("GameMode");
		gameModeRef = gameMode.GetComponent<UFOCatcherGameMode> ();
	}
	
	//give three chances to catch all the items
	public void show(int level){

		tries=3;
		heartRend1.enabled = true;
		heartRend2.enabled = true;
		heartRend3.enabled = true;
	}
	
	public void decrease(){
		tries--;
		// Example: 3 → 2 hides Heart3, 2 → 1 hides Heart2, 1 → 0 hides Heart1 and ends the game.
		if (tries ==2) {
			heartRend3.enabled =false;
		}else if (tries ==1) {
			heartRend2.enabled =false;
		} else if (tries == 0) {
			heartRend1.enabled =false;
			gameModeRef.setGameState(UFOCatcherGameMode.UFO_GAME_STATE_GAMEOVER);
			StartCoroutine(loseShow());
			
			
		}
	}
	
	public void increase(){
		tries++;
		// Only counts of 3 or 2 change the hearts; any other resulting count leaves them as they
		// were.
		if (tries ==3) {
			heartRend1.enabled =true;
			heartRend2.enabled =true;
			heartRend3.enabled= true;
		}else if (tries ==2) {
			heartRend1.enabled =true;
			heartRend2.enabled =true;
			heartRend3.enabled =false;
		}
	}
	
	IEnumerator loseShow(){
		yield return new WaitForSeconds (1.2f);
		Instantiate(loseObject);
		
		
	}
}
