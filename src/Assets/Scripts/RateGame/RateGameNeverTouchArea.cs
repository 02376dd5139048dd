/*
 * The touch area for the never option. The first tap calls RateGamePref.disableShowRateGame and
 * then closes the panel. Taps after any choice are ignored.
 */
using UnityEngine;

public class RateGameNeverTouchArea : MonoBehaviour, ITouchable2D {

	public RateGame rateGameRef;

	// Use this for initialization 
	private void Start () {
	}

	public void OnTouchBegan(Vector2 point) {
		if(!rateGameRef.getIsChosen()){
			RateGamePref.disableShowRateGame ();
			rateGameRef.buttonChosen();
		}
	}
	
	public void OnTouchEnded () {}
	public void OnTouchMoved (Vector2 point) {}
	public void OnTouchStayed (Vector2 point) {}
	public void OnTouchEndedAnywhere () {}
	public void OnTouchMovedAnywhere (Vector2 point) {}
	public void OnTouchStayedAnywhere() {}

}
