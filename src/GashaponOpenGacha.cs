/*
 * Shows the opened-capsule sprite for a given color, then after half a second reveals the star and
 * prize objects that Start found under "OpenGacha". hidePrize turns all three off again. showPrize
 * must not run before Start has cached starRef and prizeRef, because the delayed coroutine calls
 * them.
 */
using UnityEngine;
using System.Collections;

public class GashaponOpenGacha : MonoBehaviour {

	public Sprite[] openGachas;
	private GashaponStar starRef;
	private GashaponPrize prizeRef;
	private int gachaColor;

	void Start () {
		GetComponent<SpriteRenderer>().enabled = false;
		GameObject starObj = GameObject.Find("OpenGacha/Star");
		starRef = starObj.GetComponent<GashaponStar>();
		GameObject prizeObj = GameObject.Find("OpenGacha/Prize");
		prizeRef = prizeObj.GetComponent<GashaponPrize>();
	}

	public void showPrize(int pColor) {
		// pColor indexes openGachas directly, so it must lie between 0 and openGachas.Length - 1.
		GetComponent<SpriteRenderer>().sprite = openGachas[pColor];
		GetComponent<SpriteRenderer>().enabled = true;
		StartCoroutine(delayShowPrize());
	}

	public void hidePrize() {
		GetComponent<SpriteRenderer>().enabled = false;
		starRef.hide();
		prizeRef.hide();
	}

	IEnumerator delayShowPrize() {
		yield return new WaitForSeconds(0.5f);
		starRef.show();
		prizeRef.show();
	}
}
