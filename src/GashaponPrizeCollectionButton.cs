/*
 * Button that loads scene index 5 after 0.4 seconds. It shares the any-button-pressed flag stored
 * on GashaponToGameModesButton, so once either button is pressed, neither responds again. The
 * touch area and the play-again button hide and show it through disable and enable.
 */
using UnityEngine;
using System.Collections;

public class GashaponPrizeCollectionButton : MonoBehaviour, ITouchable2D {
	
	private bool isPressed;
	private GashaponToGameModesButton toGameModesRef;

	void Start () {
		GameObject toGameModesObj = GameObject.Find("ToGameModesButton");
		toGameModesRef = toGameModesObj.GetComponent<GashaponToGameModesButton>();
	}

	IEnumerator loadDelay() {
		yield return new WaitForSeconds(0.4f);
		// The delay lets the button sound and the enlarged sprite be seen before the scene
		// changes.
		Application.LoadLevel(5);
	}

	public void disable() {
		GetComponent<SpriteRenderer>().enabled = false;
		GetComponent<Collider2D>().enabled = false;
	}

	public void enable() {
		GetComponent<SpriteRenderer>().enabled = true;
		GetComponent<Collider2D>().enabled = true;
	}

	public virtual void OnTouchBegan(Vector2 point) {	
		// isPressed blocks repeat taps on this button, and the shared flag blocks taps after any
		// other navigation press.
		if(!toGameModesRef.getIsAnyButtonPressed() && !isPressed) {
			toGameModesRef.playButtonSound();
			toGameModesRef.anyButtonPressed();
			isPressed = true;
			GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1.2f, 1.2f, 1f);
			StartCoroutine(loadDelay());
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
