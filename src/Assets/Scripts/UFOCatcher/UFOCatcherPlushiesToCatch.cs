/*
 * Holds the number of plushies the player still has to catch and shows it in a UI text. show sets
 * the target from the level, and decrease counts down after each catch. Reaching zero ends play
 * and spawns the win object after a 1.2 second delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UFOCatcherPlushiesToCatch : MonoBehaviour 
{
	public GameObject winObject;

	private UFOCatcherGameMode gameModeRef;

	private Text plushiesToCatchText;
	public int plushiesToCatch;

	// Use this for initialization
	void Start () 
	{
		GameObject g = GameObject.Find("GameMode");
		gameModeRef = g.GetComponent<UFOCatcherGameMode>();
		
		GameObject t = GameObject.Find("PlushiesToCatch/Canvas/Text");
		plushiesToCatchText = t.GetComponent<Text>();
	}
	
	public void show(int pLevel)
	{
		if(GameModeAndLevel.current.getCurrentMode() == 4 || GameModeAndLevel.current.getCurrentMode() == GameModeAndLevel.GAME_MODE_CARNIVAL)
		{
			plushiesToCatchText.color = new Color(1.0f,0.949f,0);
		}
		// Levels 1 and 2 need 3, 3 to 6 need 5, 7 and 8 need 6, 9 and 10 need 7, and 11 needs 3.
		// Any other level leaves both the count and the text unchanged.
		switch(pLevel)
		{
			case 1:
				plushiesToCatch = 3;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
			case 2:
				plushiesToCatch = 3;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
			case 3:
				plushiesToCatch = 5;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
			case 4:
				plushiesToCatch = 5;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
			case 5:
				plushiesToCatch = 5;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
			case 6:
				plushiesToCatch = 5;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
			case 7:
				plushiesToCatch = 6;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
			case 8:
				plushiesToCatch = 6;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
			case 9:
				plushiesToCatch = 7;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
			case 10:
				plushiesToCatch = 7;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
			case 11:
				plushiesToCatch = 3;
				plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
				break;
		}
	}
	
	public void decrease()
	{
		plushiesToCatch --;
		plushiesToCatchText.text = TextManager.GetText("Plushies to Catch") + " " + plushiesToCatch;
		// Only the exact step to zero triggers the win; further calls go negative without another
		// win.
		if(plushiesToCatch == 0)
		{
			// The game-over state is set at once, before the delayed win object, so the pause
			// button ignores touches during the delay.
			gameModeRef.setGameState(UFOCatcherGameMode.UFO_GAME_STATE_GAMEOVER);
			StartCoroutine(showWin());
		}
	}
	
	private IEnumerator showWin()
	{
		yield return new WaitForSeconds(1.2f);
		Instantiate(winObject);
	}

}
