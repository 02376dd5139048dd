/*
 * Tapping flips one persisted hint flag between "enabled" and "disabled", showing this object's
 * sprite while the hint is disabled.
 */
using UnityEngine;

public class CarnivalModeHintsDontShow : MonoBehaviour, ITouchable2D {
	public int hintNum;

	// Use this for initialization
	void Start () {
		// Starts hidden, matching an enabled flag; a stored "disabled" is not reflected until
		// tapped.
		GetComponent<Renderer>().enabled = false;
	}
	
	public void OnTouchBegan(Vector2 point)
	{
		// hintNum must be 1 or 2 to match the flag keys; other values do nothing.
		if (hintNum == 1) 
		{
			if (PlayerPrefs.GetString ("CarnivalModeHint1").Equals ("enabled")) {
				PlayerPrefs.SetString ("CarnivalModeHint1", "disabled");
				GetComponent<Renderer> ().enabled = true;
			} else {
				PlayerPrefs.SetString ("CarnivalModeHint1", "enabled");
				GetComponent<Renderer> ().enabled = false;
			}
		}
		else if (hintNum == 2)
		{
			if (PlayerPrefs.GetString ("CarnivalModeHint2").Equals ("enabled")) {
				PlayerPrefs.SetString ("CarnivalModeHint2", "disabled");
				GetComponent<Renderer> ().enabled = true;
			} else {
				PlayerPrefs.SetString ("CarnivalModeHint2", "enabled");
				GetComponent<Renderer> ().enabled = false;
			}
		}
	}
	
	
	public void OnTouchEnded()
	{
	}
	
	public void OnTouchMoved(Vector2 point)
	{
	}
	
	public void OnTouchStayed(Vector2 point)
	{
	}
	
	
	
	public void OnTouchEndedAnywhere()
	{
	}
	
	public void OnTouchMovedAnywhere(Vector2 point)
	{
	}
	
	public void OnTouchStayedAnywhere()
	{
	}
}
