/*
 * Tutorial back button that calls makePage with currentPage - 1. It starts disabled, and
 * HowToPageSetup enables it on pages 2 to 11. The page setup's shared buttonPressed flag and this
 * button's own isPressed block back and next presses for 0.3 seconds while the button is enlarged.
 */
using UnityEngine;
using System.Collections;

public class HowToBackButton : MonoBehaviour, ITouchable2D {
	
	private bool isPressed;
	private HowToPageSetup pageSetUpRef;
	private HowToStartMenuButton menuButtonRef;

	void Start () {
		GameObject pageSetUpObj = GameObject.Find("PageSetup");
		pageSetUpRef = pageSetUpObj.GetComponent<HowToPageSetup>();
		GameObject menuButtonObj = GameObject.Find("StartMenuButton");
		menuButtonRef = menuButtonObj.GetComponent<HowToStartMenuButton>();
		disable();
	}

	public void enable() {
		GetComponent<SpriteRenderer>().enabled = true;
		GetComponent<Collider2D>().enabled = true;
	}

	public void disable() {
		GetComponent<SpriteRenderer>().enabled = false;
		GetComponent<Collider2D>().enabled = false;
	}

	IEnumerator buttonWait() {
		// The coroutine runs up to its first yield inside StartCoroutine, so these flags are set
		// before makePage runs.
		pageSetUpRef.buttonPressed = true;
		isPressed = true;		
		GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1.2f, 1.2f, 1f);
		yield return new WaitForSeconds(0.3f);
		GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1f, 1f, 1f);
		isPressed = false;
		pageSetUpRef.buttonPressed = false;
	}

	public void OnTouchBegan(Vector2 point) {	
		if(!pageSetUpRef.buttonPressed && !isPressed) {
			menuButtonRef.playButtonSound();
			StartCoroutine(buttonWait());
			// makePage does not bound the page number itself; the back button is disabled on page
			// 1, which keeps this from asking for page 0.
			pageSetUpRef.makePage(pageSetUpRef.currentPage - 1);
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
