/*
 * Wraps the "ArrowControls/Highlight" sprite, which starts hidden, so the tutorial page setup can
 * show or hide it; only page 3 shows it.
 */
using UnityEngine;

public class HowToArrowControls : MonoBehaviour {

	private SpriteRenderer highlight;

	// Use this for initialization
	void Start () {
		GameObject highlightObj = GameObject.Find("ArrowControls/Highlight");
		highlight = highlightObj.GetComponent<SpriteRenderer>();
		highlight.enabled = false;
	}
	
	public void showHighlight() {
		highlight.enabled = true;
	}
	
	public void hideHighlight() {
		highlight.enabled = false;
	}
}
