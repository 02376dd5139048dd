/*
 * Shows or hides all at once the renderers on this object and its children, which start hidden.
 */
using UnityEngine;

public class HowToTextPowerUps : MonoBehaviour {

	private Renderer[] powerUpsRends;

	// Use this for initialization
	void Start () {
		// The list is taken once in Start, so renderers added later are not toggled.
		powerUpsRends = GetComponentsInChildren<Renderer>();
		hidePowerUps();
	}

	public void showPowerUps() {
		for(int i = 0; i < powerUpsRends.Length; i++) {
			powerUpsRends[i].enabled = true;
		}
	}

	public void hidePowerUps() {
		for(int i = 0; i < powerUpsRends.Length; i++) {
			powerUpsRends[i].enabled = false;
		}
	}
}
