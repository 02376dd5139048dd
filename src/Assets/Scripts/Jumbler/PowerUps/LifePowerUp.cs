/*
 * A catchable life power-up that moves like a plushy in the claw machine but awards an extra life
 * when it lands in the prize drop. Start finds the shared PowerUpsMenu and the correct-plushy
 * sign. On landing, the collision handler starts a coroutine that shows the sign and credits the
 * catch through the menu. The coroutine then removes the object from the menu's list and destroys
 * it.
 */
using System.Collections;
using UnityEngine;

public class LifePowerUp : UFOCatcherPlushy {
	
	private PowerUpsMenu powerUpsRef;

	private SpriteRenderer correctSignRend;
	
	public override void Start(){ 
		base.Start();
		
		GameObject powerUpsRefObj = GameObject.Find("PowerUps");
		powerUpsRef = powerUpsRefObj.GetComponent<PowerUpsMenu>();
		
		GameObject sign = GameObject.Find("CorrectPlushy");
		correctSignRend = sign.GetComponent<SpriteRenderer>();

		// In carnival mode the sorting order is raised to 16, so the sprite draws over sprites
		// with a lower order.
		if(GameModeAndLevel.current.getCurrentMode() == GameModeAndLevel.GAME_MODE_CARNIVAL){
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 16;
		}
	}
		
	public override void OnCollisionEnter2D(Collision2D coll) {
		// The dropped flag is set first, so a repeated contact with BottomBarrier2 neither replays
		// the sound nor credits the catch twice.
		if(coll.gameObject.name == "BottomBarrier2" && getIsDroppedOnBarrier() == false){
			setIsDroppedOnBarrier(true);
			powerUpsRef.playPowerUpSound();
			StartCoroutine(checkPowerUp());
		}else if(coll.gameObject.name == "BottomBarrier" && getJumbled() && getIsWaitingForJumble() == false){
			setIsWaitingForJumble(true);
			waitJumble();
		}
	}
	
	/// <summary>
	/// After 0.2 s the sign appears and the life is credited, and the sign stays up for 1 s. The
	/// object leaves powerUpsList before Destroy, so the list keeps no destroyed entry.
	/// </summary>
	private IEnumerator checkPowerUp(){
		yield return new WaitForSeconds(0.2f);
		correctSignRend.enabled = true;
		powerUpsRef.caughtLifePowerUp();
		
		yield return new WaitForSeconds(1f);
		correctSignRend.enabled = false;
		powerUpsRef.powerUpsList.Remove(gameObject);
		Destroy(gameObject);
	}
}
