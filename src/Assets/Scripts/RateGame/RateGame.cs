/*
 * The rate prompt panel. Start fills its four labels from TextManager. The touch areas call
 * buttonChosen, which latches chosen and destroys the panel 0.1 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RateGame : MonoBehaviour {

	/// <summary>
	/// The first choice sets this flag. The touch areas check it, so a second tap within the 0.1 s
	/// delay does nothing.
	/// </summary>
	private bool chosen;

	public RateGameYesTouchArea yesRef;
	public RateGameLaterTouchArea laterRef;
	public RateGameNeverTouchArea neverRef;

	public Text rateText;
	public Text yesText;
	public Text laterText;
	public Text neverText;

	private void Start () {
		rateText.text = TextManager.GetText ("Rate Game 1");
		yesText.text = TextManager.GetText ("Rate Game 2");
		laterText.text = TextManager.GetText ("Rate Game 3");
		neverText.text = TextManager.GetText ("Rate Game 4");
	}

	public void buttonChosen(){
		chosen = true;
		StartCoroutine(destroyRateGame ());
	}

	public bool getIsChosen(){ return chosen; }

	private IEnumerator destroyRateGame(){
		yield return new WaitForSeconds (0.1f);
		Destroy (gameObject);
	}
}
