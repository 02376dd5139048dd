/*
 * A touch button that spends one stored life power-up to add a try. Start finds PowerUpsMenu and
 * the tries counter, then shows the stored count. A press sets the menu's shared pressed flag
 * during a 0.35 s scale animation, which keeps the other power-up buttons from reacting. Outside
 * the play state the menu reports a press, so this button does nothing then.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LifePowerUpButton : MonoBehaviour, ITouchable2D{
	
	private PowerUpsMenu powerUpsMenuRef;
	
	private UFOCatcherTriesLeft triesLeftRef;
	
	public Text lifePowerUpText;
	
	void Start () {
		GameObject powerUpsMenuRefObj = GameObject.Find("PowerUps");
		powerUpsMenuRef = powerUpsMenuRefObj.GetComponent<PowerUpsMenu>();
		
		GameObject triesLeftRefObj = GameObject.Find("Tries");
		triesLeftRef = triesLeftRefObj.GetComponent<UFOCatcherTriesLeft>();

		updateText();
	}
	
	public void updateText(){
		// Shows the stored count with an x prefix, e.g. x3. PowerUpsMenu calls this after a catch
		// so the label follows the saved count.
		lifePowerUpText.text = "x" + GameModeAndLevel.current.powerUps.getCount(PowerUps.POWERUP_LIFE);
	}
	
	/// <summary>
	/// The button is scaled to 1.1 for 0.35 s, and the menu's pressed flag is held for that same
	/// time.
	/// </summary>
	private IEnumerator buttonPressed(){
		powerUpsMenuRef.buttonPressed();
		GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1.1f, 1.1f, 1f);
		yield return new WaitForSeconds(0.35f);
		GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1f, 1f, 1f);
		powerUpsMenuRef.buttonReleased();
	}
	
	public void OnTouchBegan(Vector2 point) {
		if(GameModeAndLevel.current.powerUps.getCount(PowerUps.POWERUP_LIFE) > 0 && !powerUpsMenuRef.getAnyButtonPressed() 
				&& triesLeftRef.tries < 3){ //only if button is available, and tries_left < 3, and buttons aren't pressed
			StartCoroutine(buttonPressed());
			triesLeftRef.increase();

			// The life is spent only after the try is added, and the label is then refreshed from
			// the new count.
			GameModeAndLevel.current.powerUps.usePowerUp(PowerUps.POWERUP_LIFE);
			updateText();
		}
	}
	
	public void OnTouchEnded () {}
	public void OnTouchMoved (Vector2 point) {}
	public void OnTouchStayed (Vector2 point) {}
	public void OnTouchEndedAnywhere () {}
	public void OnTouchMovedAnywhere (Vector2 point) {}
	public void OnTouchStayedAnywhere() {}
	
}
