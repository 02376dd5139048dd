/*
 * A plushy that pays out a credit instead: landing on BottomBarrier2 it plays the power-up sound,
 * shows the correct sign for a second, adds a credit to the coin generator, then leaves the
 * generator's list and the scene.
 */
using System.Collections;
using UnityEngine;

public class UFOCatcherCreditCoin : UFOCatcherPlushy {

	private UFOCatcherCreditCoinGenerator coinGenRef;

	private SpriteRenderer correctSignRend;

	public override void Start(){
		base.Start();

		GameObject coinGen = GameObject.Find("CreditCoinGenerator");
		coinGenRef = coinGen.GetComponent<UFOCatcherCreditCoinGenerator>();

		GameObject sign = GameObject.Find("CorrectPlushy");
		correctSignRend = sign.GetComponent<SpriteRenderer>();
	}

	//a coin never reaches checkPlushy: it counts a credit instead of costing a heart
	public override void OnCollisionEnter2D(Collision2D coll) {
		// The flag is set first so further collisions count the coin only once.
		if(coll.gameObject.name == "BottomBarrier2" && getIsDroppedOnBarrier() == false){
			setIsDroppedOnBarrier(true);
			gameModeRef.playPowerUpSound();
			StartCoroutine(checkCoin());
		}else if(coll.gameObject.name == "BottomBarrier" && getJumbled() && getIsWaitingForJumble() == false){
			setIsWaitingForJumble(true);
			waitJumble();
		}
	}

	private IEnumerator checkCoin(){
		yield return new WaitForSeconds(0.2f);
		correctSignRend.enabled = true;
		coinGenRef.caughtCreditCoin();

		yield return new WaitForSeconds(1f);
		correctSignRend.enabled = false;
		// Taken off the list before Destroy, so the list holds only live coins.
		coinGenRef.coins.Remove(gameObject);
		Destroy(gameObject);
	}
}
