/*
 * Draws a random prize, shows its sprite and records it in the gashapon mode's counts. It then
 * plays the reward sound, scales the sprite up and saves. If this draw completes the set, a bonus
 * capsule prefab is spawned 0.6 seconds later. hide resets the sprite's visibility and scale and
 * destroys the bonus capsule once one has been spawned.
 */
using UnityEngine;
using System.Collections;

public class GashaponPrize : MonoBehaviour {

	public Sprite[] prizes;
	public GameObject bonusGacha;
	private GashaponTouchArea gashaponRef;
	private GameObject bonusGachaRef;
	private int prize;
	private int reiterations;
	private bool isBonusPrizeShowing;

	void Start () {
		GetComponent<SpriteRenderer>().enabled = false;
		GameObject gashaponObj = GameObject.Find("Gashapon");
		gashaponRef = gashaponObj.GetComponent<GashaponTouchArea>();
	}

	public void show() {
		reiterations = 0;
		chooseGacha ();
		GetComponent<SpriteRenderer>().sprite = prizes[prize];
		// The count rises before the set-complete check below, so the prize just won counts toward
		// completing the set.
		GameModeAndLevel.current.gashaponMode.increaseCount(prize);
		GetComponent<SpriteRenderer>().enabled = true;
		gashaponRef.playRewardSound();
		StartCoroutine(ScaleObjectUp(this.transform, 1.4f, 0.584f));

		// The completion check runs only while the set is not already marked complete, so the
		// bonus spawns only on the draw that completes it.
		if(!GameModeAndLevel.current.gashaponMode.getIsSetComplete()) {
			if(GameModeAndLevel.current.gashaponMode.checkIsSetComplete()) {
				StartCoroutine(showBonusPrize());
			}
		}

		SaveLoad.Save();
	}

	public void hide() {
		GetComponent<SpriteRenderer>().enabled = false;
		transform.localScale = new Vector2(1, 1);
		if(isBonusPrizeShowing) {
			Destroy(bonusGachaRef);
		}
	}

	IEnumerator ScaleObjectUp (Transform thisTransform, float scale, float time) {
		float i = 0.0f;
		// Example: scale 1.4 over time 0.584 gives a rate of about 0.685 per second, so i reaches
		// 0.4 after about 0.584 s; the last frame can overshoot 1.4 slightly.
		float rate = (scale - 1.0f) / time;
		while (i < scale - 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.localScale = new Vector2(1.0f + i, 1.0f + i);
			yield return null;
		}
	}

	IEnumerator showBonusPrize() {
		yield return new WaitForSeconds(0.6f);
		bonusGachaRef = Instantiate(bonusGacha);
		isBonusPrizeShowing = true;
	}

	void chooseGacha() {	
		// Random.Range with ints excludes the upper bound, so prize is 0 to NUM_OF_PRIZES - 1.
		prize = Random.Range(0, GashaponMode.NUM_OF_PRIZES);
		//If the prize random has more then or equal to the prizeLimit
		if(GameModeAndLevel.current.gashaponMode.getCount(prize) >= 5) {
			// The draw is rerolled at most three times, for up to four draws; if every draw lands
			// on a prize already counted 5 or more times, the last one stands.
			if(reiterations < 3) {
				reiterations++;
				chooseGacha();
			}
		}	
	}
}
