/*
 * Toggles the crab hint preference. Each touch flips "BeachModeHint1" between enabled and
 * disabled, and shows this object's renderer only while the hint is disabled.
 */
using UnityEngine;

public class BeachModeHintsDontShow : MonoBehaviour, ITouchable2D 
{
	// Use this for initialization
	void Start () 
	{
		// Starts hidden whatever the stored preference is.
		GetComponent<Renderer>().enabled = false;
	}

	public void OnTouchBegan(Vector2 point)
	{
		if (PlayerPrefs.GetString("BeachModeHint1").Equals("enabled"))
		{
			PlayerPrefs.SetString("BeachModeHint1", "disabled");
			GetComponent<Renderer>().enabled = true;
		}
		else
		{
			PlayerPrefs.SetString("BeachModeHint1", "enabled");
			GetComponent<Renderer>().enabled = false;
		}
	}
	
	/// <summary>
	/// The remaining ITouchable2D callbacks are left empty, since only the touch start toggles.
	/// </summary>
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
