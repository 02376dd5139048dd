/*
 * Fills the Text on its object with the string keyed "How To N" for page N, starting at page 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class HowToText : MonoBehaviour {

	private Text howToText;

	// Use this for initialization
	void Start () {
		howToText = GetComponent<Text>();
		setText(1);
	}

	public void setText(int pPage) {
		howToText.text = TextManager.GetText("How To " + pPage);
	}
}
