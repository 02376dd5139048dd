/*
 * Loads the scene one build index below the current one, either at once on the Escape key or 0.4
 * seconds after a touch. It also owns the button sound that the tutorial's back and next buttons
 * play. The volume comes from the "Sound" player preference; any value other than exactly
 * "enabled" mutes it.
 */
using UnityEngine;
using System.Collections;

public class HowToStartMenuButton : MonoBehaviour, ITouchable2D {

	private bool isPressed;

	private AudioSource buttonSound;
	
	void Start () {
		buttonSound = GetComponent<AudioSource>();
		if(PlayerPrefs.GetString("Sound").Equals("enabled"))
			buttonSound.volume = 1f;
		else 
			buttonSound.volume = 0f;
	}

	void Update () {
		// The Escape path skips the sound, the delay and the isPressed check.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	public void playButtonSound() {
		buttonSound.Play();
	}

	IEnumerator loadDelay() {
		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel(Application.loadedLevel - 1);
	}

	public void OnTouchBegan(Vector2 point) {	
		// isPressed is never cleared, so repeated taps during the delay cannot start a second
		// load.
		if(!isPressed) {
			playButtonSound();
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
