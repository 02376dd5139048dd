/*
 * A touch button that spends one stored stop power-up to halt both jumblers for 10 seconds. Start
 * finds PowerUpsMenu and the two jumblers by name, then shows the count. A touch works only while
 * at least one jumbler is moving, no power-up button is held and a stop power-up is stored. It
 * flags both jumblers as stopped and starts a timer coroutine that clears the flags again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class StopJumblerPowerUpButton : MonoBehaviour, ITouchable2D{
	
	private PowerUpsMenu powerUpsMenuRef;
	
	private UFOCatcherJumbler jumbler1Ref;
	private UFOCatcherJumbler jumbler2Ref;
	
	public Text stopJumblerPowerUpText;
	
	void Start () {
		GameObject powerUpsMenuRefObj = GameObject.Find("PowerUps");
		powerUpsMenuRef = powerUpsMenuRefObj.GetComponent<PowerUpsMenu>();
		
		GameObject jumblerRef1Obj = GameObject.Find("Jumbler1");
		jumbler1Ref = jumblerRef1Obj.GetComponent<UFOCatcherJumbler>();

		GameObject jumblerRef2Obj = GameObject.Find("Jumbler2");
		jumbler2Ref = jumblerRef2Obj.GetComponent<UFOCatcherJumbler>();

		updateText ();
	}
	
	public void updateText(){
		stopJumblerPowerUpText.text = "x" + GameModeAndLevel.current.powerUps.getCount(PowerUps.POWERUP_STOP_JUMBLER);
	}
	
	private IEnumerator buttonPressed(){
		powerUpsMenuRef.buttonPressed();
		GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1.1f, 1.1f, 1f);
		yield return new WaitForSeconds(0.35f);
		GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1f, 1f, 1f);
		powerUpsMenuRef.buttonReleased();
	}
	
	/// <summary>
	/// Clears the stopped flag on both jumblers 10 s after the press that started this timer.
	/// </summary>
	private IEnumerator stopJumblersTimer(){
		yield return new WaitForSeconds(10f);
		jumbler1Ref.setStoppedByPowerUp(false);
		jumbler2Ref.setStoppedByPowerUp(false);
	}
	
	public void OnTouchBegan(Vector2 point) {
		// Because movement is required, a tap while both jumblers are still spends nothing.
		if(jumbler1Ref.getIsMoving() || jumbler2Ref.getIsMoving()){
			if(!powerUpsMenuRef.getAnyButtonPressed() && GameModeAndLevel.current.powerUps.getCount(PowerUps.POWERUP_STOP_JUMBLER) > 0){
				StartCoroutine(buttonPressed());
				jumbler1Ref.setStoppedByPowerUp(true);
				jumbler2Ref.setStoppedByPowerUp(true);

				StartCoroutine(stopJumblersTimer());
				
				// The count goes down only after both jumblers are flagged and the timer has
				// started.
				GameModeAndLevel.current.powerUps.usePowerUp(PowerUps.POWERUP_STOP_JUMBLER);
				updateText();
			}
		}
	}
	
	public void OnTouchEnded () {}
	public void OnTouchMoved (Vector2 point) {}
	public void OnTouchStayed (Vector2 point) {}
	public void OnTouchEndedAnywhere () {}
	public void OnTouchMovedAnywhere (Vector2 point) {}
	public void OnTouchStayedAnywhere() {}
	
}
