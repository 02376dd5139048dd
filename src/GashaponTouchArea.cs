/*
 * Touch area of the machine itself. With at least GashaponCoin.COIN_CREDITS credits, a touch
 * disables the navigation buttons, hides the hint and starts coin insertion; otherwise it shows a
 * credits hint. playTouched blocks further plays until canPlayAgain clears it, which the
 * play-again button does. It also owns the three sounds that other gashapon scripts play.
 */
using UnityEngine;

public class GashaponTouchArea : MonoBehaviour, ITouchable2D {

	private bool playTouched;
	
	private GashaponCoin coinRef;
	private GashaponToGameModesButton gameModesButtonRef;
	private GashaponPrizeCollectionButton prizeCollButtonRef;
	private GashaponHints hintsRef;

	private AudioSource[] gachaSounds;

	void Start () {	
		GameObject coinObj = GameObject.Find("Coin");
		coinRef = coinObj.GetComponent<GashaponCoin>();
		GameObject gameModesButtonObj = GameObject.Find("ToGameModesButton");
		gameModesButtonRef = gameModesButtonObj.GetComponent<GashaponToGameModesButton>();
		GameObject prizeCollButtonObj = GameObject.Find("PrizeCollection");
		prizeCollButtonRef = prizeCollButtonObj.GetComponent<GashaponPrizeCollectionButton>();
		GameObject hints = GameObject.Find("Hints");
		hintsRef = hints.GetComponent<GashaponHints>();
		
		// The order of the AudioSource components matters: index 0 is the coin sound, 1 the knob
		// turn and 2 the reward. Fewer than three components makes the matching play method throw.
		gachaSounds = this.GetComponents<AudioSource>();
		if(PlayerPrefs.GetString("Sound").Equals("enabled")) {
			for(int i = 0; i < gachaSounds.Length; i++) {
				gachaSounds[i].volume = 1f;
			}
		}
		else {
			for(int i = 0; i < gachaSounds.Length; i++) {
				gachaSounds[i].volume = 0f;
			}
		}
	}

	public void canPlayAgain() {
		playTouched = false;
	}

	public void playCoinSound() {
		gachaSounds [0].Play ();
	}

	public void playKnobTurnSound() {
		gachaSounds [1].Play ();
	}

	public void playRewardSound() {
		gachaSounds [2].Play ();
	}

	public void OnTouchBegan(Vector2 point) {	
		// Touches are ignored during a play and after a navigation button has started a scene
		// load.
		if(!playTouched && !gameModesButtonRef.getIsAnyButtonPressed()) {
			if(GameModeAndLevel.current.getCredits() >= GashaponCoin.COIN_CREDITS) {
				gameModesButtonRef.disable();
				prizeCollButtonRef.disable();
				playTouched = true;
				hintsRef.hideHint();
				coinRef.insertCoin();
			}
			else {
				// playTouched stays false on this path, so the player can touch again once they
				// have enough credits.
				hintsRef.showCreditsHint();
			}
		}
	}
	
	public void OnTouchEnded() {
	}
	
	public void OnTouchMoved(Vector2 point) {
	}
	
	public void OnTouchStayed(Vector2 point) {
	}
	
	public void OnTouchEndedAnywhere() {
	}
	
	public void OnTouchMovedAnywhere(Vector2 point) {
	}
	
	public void OnTouchStayedAnywhere() {
	}
}
