/*
 * A touch button that spends one stored transparent-claw power-up to make the claw transparent for
 * 10 seconds. It shares the pressed flag in PowerUpsMenu with the other power-up buttons during
 * its 0.35 s press animation. It also refuses use while the claw is already transparent. The label
 * shows the stored count and is refreshed after each use or catch.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TransparentClawPowerUpButton : MonoBehaviour, ITouchable2D{
	
	private PowerUpsMenu powerUpsMenuRef;
	
	private UFOCatcherClaw clawRef;
	
	public Text transparentPowerUpText;
	
	// Use this for initialization
	private void Start () {
		// Finds PowerUpsMenu and the claw by name, then shows the stored count.
		GameObject powerUpsMenuRefObj = GameObject.Find("PowerUps");
		powerUpsMenuRef = powerUpsMenuRefObj.GetComponent<PowerUpsMenu>();
		
		GameObject clawRefObj = GameObject.Find("Claw");
		clawRef = clawRefObj.GetComponent<UFOCatcherClaw>();
		
		updateText();
	}
	
	public void updateText(){
		transparentPowerUpText.text = "x" + GameModeAndLevel.current.powerUps.getCount(PowerUps.POWERUP_TRANSPARENT_CLAW).ToString();
	}
	
	private IEnumerator buttonPressed(){
		powerUpsMenuRef.buttonPressed();
		GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1.1f, 1.1f, 1f);
		yield return new WaitForSeconds(0.35f);
		GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1f, 1f, 1f);
		powerUpsMenuRef.buttonReleased();
	}
	
	/// <summary>
	/// StartCoroutine runs this up to its first yield right away, so the claw is transparent as
	/// soon as the button is pressed. It turns opaque again 10 s later.
	/// </summary>
	private IEnumerator transparentClawTimer(){
		clawRef.setIsTransparent(true);
		yield return new WaitForSeconds(10f);
		clawRef.setIsTransparent(false);
	}
	
	public void OnTouchBegan(Vector2 point) {
		if(!powerUpsMenuRef.getAnyButtonPressed() && GameModeAndLevel.current.powerUps.getCount(PowerUps.POWERUP_TRANSPARENT_CLAW) > 0
				&& clawRef.getIsTransparent() == false){
			StartCoroutine(buttonPressed());
			StartCoroutine(transparentClawTimer());
			
			GameModeAndLevel.current.powerUps.usePowerUp(PowerUps.POWERUP_TRANSPARENT_CLAW);
			updateText();
		}
	}
	
	public void OnTouchEnded () {}
	public void OnTouchMoved (Vector2 point) {}
	public void OnTouchStayed (Vector2 point) {}
	public void OnTouchEndedAnywhere () {}
	public void OnTouchMovedAnywhere (Vector2 point) {}
	public void OnTouchStayedAnywhere() {}
	
}
