/*
 * Sprite that is hidden at Start, plays the Animator trigger "Scale" when shown and "Idle" when
 * hidden. showPlayAgain enables the play-again button that Start looked up.
 */
using UnityEngine;

public class GashaponStar : MonoBehaviour {
	
	private Animator anim;
	private GashaponPlayAgainButton playAgainRef;

	void Start () {
		GetComponent<SpriteRenderer>().enabled = false;
		anim = GetComponent<Animator>();
		GameObject playAgainObj = GameObject.Find("PlayAgain");
		playAgainRef = playAgainObj.GetComponent<GashaponPlayAgainButton>();
	}

	void showPlayAgain() {
		playAgainRef.enable();
	}

	public void show() {
		GetComponent<SpriteRenderer>().enabled = true;
		anim.SetTrigger("Scale");
	}

	public void hide() {
		GetComponent<SpriteRenderer>().enabled = false;
		anim.SetTrigger("Idle");
	}
}
