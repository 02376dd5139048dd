/*
 * Button that loads scene index 3 after 0.4 seconds and also holds the any-button-pressed flag
 * read by the other gashapon buttons. The flag is set here or through anyButtonPressed and never
 * cleared in this code. From then on, every touch handler that checks it ignores input. Its
 * AudioSource also serves as the shared button sound.
 */
using UnityEngine;
using System.Collections;

public class GashaponToGameModesButton : MonoBehaviour, ITouchable2D {
	
	private bool isAnyButtonPressed;
	private bool isPressed;
	private AudioSource buttonSound;
	
	void Start () {
		buttonSound = GetComponent<AudioSource>();
		// Any value other than exactly "enabled", including an unset key, mutes the button sound.
		if(PlayerPrefs.GetString("Sound").Equals("enabled"))
			buttonSound.volume = 1f;
		else 
			buttonSound.volume = 0f;
	}

	IEnumerator loadDelay() {
		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel(3);
	}

	public bool getIsPressed() {
		return isPressed;
	}

	public void disable() {
		GetComponent<SpriteRenderer>().enabled = false;
		GetComponent<Collider2D>().enabled = false;
	}

	public void enable() {
		GetComponent<SpriteRenderer>().enabled = true;
		GetComponent<Collider2D>().enabled = true;
	}

	public void playButtonSound() {
		buttonSound.Play();
	}

	public void anyButtonPressed() {
		isAnyButtonPressed = true;
	}

	public bool getIsAnyButtonPressed() {
		return isAnyButtonPressed;
	}

	public virtual void OnTouchBegan(Vector2 point) {	
		// Both flags must be clear; setting both at once blocks this button and the others that
		// check the shared flag.
		if(!isPressed && !isAnyButtonPressed) {
			buttonSound.Play();
			isPressed = true;
			isAnyButtonPressed = true;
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
