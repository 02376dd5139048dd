/*
 * Runs the win screen once, from Start. It records the caught plushy types and the score, then
 * spawns one star per remaining try. It adds level credits, caught-coin credits and any first-time
 * set or perfect-score bonus, and shows the totals. Finally it saves and may queue the rate
 * prompt. gameModes is indexed by mode-1 and scores by level-1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UFOCatcherWin : MonoBehaviour {
	
	private UFOCatcherTriesLeft triesRef;
	private UFOCatcherBoxPlushy boxPlushyRef;
	private UFOCatcherGameMode gameModeRef;
	private UFOCatcherCreditCoinGenerator coinGenRef;
	
	private int mode;
	private int level;
	private string creditsWonString;


	public Text creditsWon;
	public Text totalCredits;
	public GameObject star;
	public GameObject bonusPlushy;
	public GameObject completeSetBadge;
	public GameObject perfectScoreBadge;
	private SpriteRenderer completeSetRend;
	private SpriteRenderer perfectScoreRend;

	public GameObject rateGame;
	


	void Start () {
		GameObject triesLeft = GameObject.Find ("Tries");
		triesRef = triesLeft.GetComponent<UFOCatcherTriesLeft> ();

		GameObject boxPlushy = GameObject.Find ("CatchBoxPlushy");
		boxPlushyRef = boxPlushy.GetComponent<UFOCatcherBoxPlushy> ();

		GameObject gameMode = GameObject.Find ("GameMode");
		gameModeRef = gameMode.GetComponent<UFOCatcherGameMode> ();

		GameObject coinGen = GameObject.Find ("CreditCoinGenerator");
		coinGenRef = coinGen.GetComponent<UFOCatcherCreditCoinGenerator> ();

		completeSetRend = completeSetBadge.GetComponent<SpriteRenderer> ();
		completeSetRend.enabled = false;

		perfectScoreRend = perfectScoreBadge.GetComponent<SpriteRenderer> ();
		perfectScoreRend.enabled = false;

		mode = GameModeAndLevel.current.getCurrentMode();
		
		level= GameModeAndLevel.current.getCurrentLevel();
		show ();

	}
	
	//handle all the win screen animations
	private void show(){
		// Recorded before areAllPlushiesCaught is checked below, so this round's catches count
		// toward the set bonus.
		foreach (int x in boxPlushyRef.caughtPlushies){
			GameModeAndLevel.current.gameModes[mode-1].setCaughtPlushy(x);
		}


		if (GameModeAndLevel.current.getCurrentLevel () != 11) {
			GameModeAndLevel.current.gameModes [mode - 1].setScore(level-1, triesRef.tries);
			GameModeAndLevel.current.gameModes [mode - 1].setMaxLevel (level);


		} else {
			// Level 11 stores a score but does not raise the max level.
			GameModeAndLevel.current.gameModes [mode-1].setScore (level-1, triesRef.tries);

		}
		
		base.gameObject.GetComponent<Renderer>().enabled = true;
		
		//show the stars
		for(int i=0; i<triesRef.tries;i++){
			// Stars are 4.21875 apart: i = 0, 1, 2 gives x ≈ -4.224, -0.005, 4.213.
			float x = -4.22406f + i* 4.21875f;
			Vector3 pos = new Vector3(x,6.27625f,0f);
			Instantiate(star,pos,transform.rotation);
		}
		
		//calculate the edited credits

		if (level != 11) {
			// Example: level 4 with 2 tries left gives 6 - 1 = 5 credits; level 11 below with 3
			// tries gives 15.
			int levelCredits =  (2 + level)  - (3 -triesRef.tries);
			GameModeAndLevel.current.addCredits (levelCredits);

			creditsWonString = "CREDITS WON: " + levelCredits.ToString();
		} 
		else {
			int levelCredits = 15 - (3 - triesRef.tries);
			GameModeAndLevel.current.addCredits (levelCredits);
			creditsWonString = "CREDITS WON: " + levelCredits.ToString();
		}


		//other ways of winning creditsss
		//caught credits
		if(coinGenRef.getCreditsCaught() >0){
			GameModeAndLevel.current.addCredits(coinGenRef.getCreditsCaught());
			creditsWonString = creditsWonString + "+" + coinGenRef.getCreditsCaught().ToString();
		}

		StartCoroutine (soundPlay ());

		//only show credits if it hasn't been caught before
		if (!GameModeAndLevel.current.gameModes [mode - 1].getIsSetComplete () && GameModeAndLevel.current.gameModes [mode - 1].areAllPlushiesCaught ()) {
			Instantiate(bonusPlushy);
			completeSetRend.enabled =true;
			GameModeAndLevel.current.addCredits(50);
			creditsWonString = creditsWonString + "+50";
		}


		if (!GameModeAndLevel.current.gameModes [mode - 1].getIsPerfectScore () && GameModeAndLevel.current.gameModes [mode - 1].checkPerfectScore ()) {
			
			perfectScoreRend.enabled =true;
			GameModeAndLevel.current.addCredits(50);	
			creditsWonString = creditsWonString + "+50";
		} 

		creditsWon.text = creditsWonString;
		totalCredits.text = "TOTAL CREDITS: " + GameModeAndLevel.current.getCredits().ToString();



		// Saved after every credit addition, so the stored total matches the text shown.
		SaveLoad.Save ();

		if (RateGamePref.increaseNumOfGames ()) {
			StartCoroutine(showRateGame());
		}
	}
	
	IEnumerator soundPlay(){
		gameModeRef.playSuccessSound ();	
		yield return new WaitForSeconds(1.2f);
		gameModeRef.playYouWinSound ();

	}

	IEnumerator showRateGame(){
		yield return new WaitForSeconds (1.2f);
		Instantiate(rateGame);
	}
	
}
