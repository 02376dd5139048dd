/*
 * Next-level button that is hidden and untouchable on the last level. Otherwise a tap raises the
 * current level, blocks the play-again button, enlarges the sprite, waits half a second, plays an
 * ad and reloads the scene so it starts at the new level.
 */
using UnityEngine;
using System.Collections;

public class UFOCatcherNextLevelTouchArea : MonoBehaviour, ITouchable2D 
{	
	//references
	public GameObject playAgain; 
	private UFOCatcherPlayAgainTouchArea playAgainRef;
	
	// Use this for initialization
	void Start () 
	{
		playAgainRef = playAgain.GetComponent<UFOCatcherPlayAgainTouchArea>();
		if(GameModeAndLevel.current.getCurrentLevel() == GameMode.NUM_OF_LEVELS)
		{
			GetComponent<SpriteRenderer>().enabled = false;
			GetComponent<Collider2D>().enabled = false;
		}
	}
	
	private IEnumerator pressed()
	{
		GameModeAndLevel.current.setCurrentLevel(GameModeAndLevel.current.getCurrentLevel() + 1);
		// Sets the shared flag checked in OnTouchBegan of both buttons, so neither starts a second
		// coroutine during the wait.
		playAgainRef.anyButtonPressed();
		GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1.2f,1.2f,1);
		yield return new WaitForSeconds(.5f);
		Advertisements.playAd();
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void OnTouchBegan (Vector2 point)
	{
		if(!playAgainRef.getIsAnyButtonPressed())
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
