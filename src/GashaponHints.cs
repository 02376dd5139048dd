/*
 * Shows or clears the credits hint in the Text on the same object, and the hint is empty once
 * Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GashaponHints : MonoBehaviour {

	private Text hintText;

	void Start () {
		hintText = GetComponent<Text>();
		hideHint();
	}

	public void hideHint() {
		hintText.text = string.Empty;
	}

	public void showCreditsHint() {
		hintText.text = TextManager.GetText("Gashapon Credits Hint");
	}
}
