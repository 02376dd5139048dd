/*
 * Controls the third heart and the highlight of the tutorial lives display. Start shows the heart
 * and hides the highlight. Page 6 swaps them, and every other page restores the Start state.
 */
using UnityEngine;

public class HowToLives : MonoBehaviour {
	
	private SpriteRenderer heart3;
	private SpriteRenderer highlight;

	// Use this for initialization
	void Start () {
		GameObject heart3Obj = GameObject.Find("Lives/Heart3");
		heart3 = heart3Obj.GetComponent<SpriteRenderer>();
		GameObject highlightObj = GameObject.Find("Lives/Highlight");
		highlight = highlightObj.GetComponent<SpriteRenderer>();
		showHeart3();
		hideHighlight();
	}

	public void showHeart3() {
		heart3.enabled = true;
	}

	public void hideHeart3() {
		heart3.enabled = false;
	}

	public void showHighlight() {
		highlight.enabled = true;
	}
	
	public void hideHighlight() {
		highlight.enabled = false;
	}
}
