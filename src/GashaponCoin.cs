/*
 * Inserting a coin subtracts its credits, saves, then plays the coin sound, waits 0.6 s, plays the
 * knob sound, waits 1 s and shows a random prize on the OpenGacha object.
 */
using UnityEngine;
using System.Collections;

public class GashaponCoin : MonoBehaviour {

	public static int COIN_CREDITS = 25;

	private GashaponTouchArea gashaponRef;
	private GashaponOpenGacha openGachaRef;

	/// <summary>
	/// The objects named "Gashapon" and "OpenGacha" must exist in the scene when Start runs.
	/// </summary>
	void Start () {
		GameObject gashaponObj = GameObject.Find("Gashapon");
		gashaponRef = gashaponObj.GetComponent<GashaponTouchArea>();
		GameObject openGachaObj = GameObject.Find("OpenGacha");
		openGachaRef = openGachaObj.GetComponent<GashaponOpenGacha>();
	}

	public void insertCoin() {
		GameModeAndLevel.current.addCredits(-COIN_CREDITS);
		SaveLoad.Save();
		StartCoroutine(turnKnob());
	}

	IEnumerator turnKnob() {
		gashaponRef.playCoinSound();
		yield return new WaitForSeconds(0.6f);
		gashaponRef.playKnobTurnSound();
		yield return new WaitForSeconds(1f);
		// Unity's integer Random.Range excludes its maximum, so the index runs from 0 to Length -
		// 1.
		openGachaRef.showPrize(Random.Range(0, openGachaRef.openGachas.Length));
	}
}
