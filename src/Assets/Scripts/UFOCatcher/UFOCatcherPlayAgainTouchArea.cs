/*
 * Play-again button: a tap enlarges it, waits half a second, plays an ad and reloads the current
 * scene without changing the level.
 */
using UnityEngine;
using System.Collections;

public class UFOCatcherPlayAgainTouchArea : MonoBehaviour, ITouchable2D 
{		
	/// <summary>
	/// Shared with the next-level button through anyButtonPressed; once set, neither button reacts
	/// to taps until the scene reloads.
	/// </summary>
	private bool isAnyButtonPressed;
	
	// Use this for initialization
	void Start () 
	{
		isAnyButtonPressed = false;
	}
	
	private IEnumerator pressed()
	{
		isAnyButtonPressed = true;
		GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1.2f,1.2f,1);
		yield return new WaitForSeconds(.5f);
		Advertisements.playAd();
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void anyButtonPressed()
	{
		isAnyButtonPressed = true;
	}
	
	public bool getIsAnyButtonPressed()
	{
		return isAnyButtonPressed;
	}
	
	public void OnTouchBegan (Vector2 point)
	{
		if(!isAnyButtonPressed)
		{
			StartCoroutine(pressed());	
		}
	}

	public void OnTouchEnded () {}

	public void OnTouchMoved (Vector2 point) {}

	public void OnTouchStayed (Vector2 point) {}
	
	public void OnTouchEndedAnywhere () {}

	public void OnTouchMovedAnywhere (Vector2 point) {}
	
	public void OnTouchStayedAnywhere () {}
}
