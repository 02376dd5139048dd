/*
 * The touch area for the yes option. The first tap turns the prompt off through RateGamePref,
 * closes the panel, and opens the game's store page with Application.OpenURL.
 */
using UnityEngine;

public class RateGameYesTouchArea : MonoBehaviour, ITouchable2D {

	public RateGame rateGameRef;

	// Use this for initialization 
	private void Start () {
	}

	public void OnTouchBegan(Vector2 point) {
		if(!rateGameRef.getIsChosen()){
			RateGamePref.disableShowRateGame ();
			rateGameRef.buttonChosen();

			Application.OpenURL ("market://details?id=com.soldaren.superclawmachine");
		}
	}
	
	public void OnTouchEnded () {}
	public void OnTouchMoved (Vector2 point) {}
	public void OnTouchStayed (Vector2 point) {}
	public void OnTouchEndedAnywhere () {}
	public void OnTouchMovedAnywhere (Vector2 point) {}
	public void OnTouchStayedAnywhere() {}

}
