/*
 * Shows or hides the "CatchBox/Highlight" sprite for the tutorial; Start leaves it as the scene
 * set it, and page 1 shows it.
 */
using UnityEngine;

public class HowToCatchBox : MonoBehaviour {

	private SpriteRenderer highlight;

	// Use this for initialization
	void Start () {
		GameObject highlightObj = GameObject.Find("CatchBox/Highlight");
		highlight = highlightObj.GetComponent<SpriteRenderer>();
	}
	
	public void showHighlight() {
		highlight.enabled = true;
	}
	
	public void hideHighlight() {
		highlight.enabled = false;
	}
}
