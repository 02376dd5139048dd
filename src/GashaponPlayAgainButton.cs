/*
 * Play-again button that stays hidden and untouchable until enable is called; enable also turns
 * the game-modes and prize-collection buttons back on. A touch hides this button and the opened
 * capsule with its star and prize. It then clears the touch area's played flag so the machine
 * accepts another play. Start caches every scene object by name and ends by disabling the button.
 */
using UnityEngine;
using UnityEngine.UI;

public class GashaponPlayAgainButton : MonoBehaviour, ITouchable2D {

	private GashaponTouchArea gashaponTouchRef;
	private GashaponToGameModesButton gameModesButtonRef;
	private GashaponOpenGacha openGachaRef;
	private GashaponPrizeCollectionButton prizeCollButtonRef;
	private Text playAgainText;

	void Start () {
		GameObject gashaponObj = GameObject.Find("Gashapon");
		gashaponTouchRef = gashaponObj.GetComponent<GashaponTouchArea>();
		GameObject gameModesObj = GameObject.Find("ToGameModesButton");
		gameModesButtonRef = gameModesObj.GetComponent<GashaponToGameModesButton>();
		GameObject gachaObj = GameObject.Find("OpenGacha");
		openGachaRef = gachaObj.GetComponent<GashaponOpenGacha>();
		GameObject prizeCollObj = GameObject.Find("PrizeCollection");
		prizeCollButtonRef = prizeCollObj.GetComponent<GashaponPrizeCollectionButton>();
		GameObject playAgainObj = GameObject.Find("PlayAgain/Canvas/Text");
		playAgainText = playAgainObj.GetComponent<Text>();
		// Start disables the button here so it appears only once enable runs; in this code,
		// GashaponStar.showPlayAgain calls enable.
		disable();
	}

	/// <summary>
	/// disable turns the collider off, so a second touch cannot reach this handler before enable
	/// runs again.
	/// </summary>
	public virtual void OnTouchBegan(Vector2 point) {	
		disable();
		openGachaRef.hidePrize();
		gashaponTouchRef.canPlayAgain();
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

	public void disable() {
		GetComponent<SpriteRenderer>().enabled = false;
		// The label sits on a separate Canvas, so the sprite renderer does not hide it; blanking
		// the text hides it instead.
		playAgainText.text = string.Empty;
		GetComponent<Collider2D>().enabled = false;
	}

	public void enable() {
		GetComponent<SpriteRenderer>().enabled = true;
		// The label is looked up through TextManager under the key "Play Again" each time enable
		// runs.
		playAgainText.text = TextManager.GetText("Play Again");
		GetComponent<Collider2D>().enabled = true;
		gameModesButtonRef.enable();
		prizeCollButtonRef.enable();
	}
}
