/*
 * Pauses the game from a touch, the Escape key or the app going to the background. It saves the
 * game state, sets the pause state, stops time and audio, disables the start and plushy colliders
 * and spawns the pause menu. Resuming happens in Update once that menu object has been destroyed,
 * which restores colliders, audio and the saved game state.
 */
using UnityEngine;

public class UFOCatcherPauseTouchArea : MonoBehaviour, ITouchable2D 
{
	public GameObject pauseGame;
	private GameObject pauseGameRef;
	
	//references
	private UFOCatcherGameMode gameModeRef;
	private UFOCatcherPlushyGenerator generatorRef;
	private UFOCatcherStartTouchArea startRef;
	
	private int previousGameState;
	
	public bool isPaused;
	
	// Use this for initialization
	void Start () 
	{
		GameObject g = GameObject.Find("GameMode");
		gameModeRef = g.GetComponent<UFOCatcherGameMode>();
		
		GameObject p = GameObject.Find("PlushyGenerator");
		generatorRef = p.GetComponent<UFOCatcherPlushyGenerator>();
		
		GameObject s = GameObject.Find("Start");
		startRef = s.GetComponent<UFOCatcherStartTouchArea>();
	
		isPaused = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A destroyed Unity object compares equal to null, so this detects the menu closing.
		if(isPaused && pauseGameRef == null)
		{
			startRef.enableCollider();
			generatorRef.enablePlushyColliders();
			isPaused = false;
			AudioListener.pause = false;
			gameModeRef.setGameState(previousGameState);
		}
	
		if(Input.GetKeyDown(KeyCode.Escape) && !isPaused)
		{
			createPauseMenu();
		}
	}
	
	void OnApplicationPause (bool pauseStatus) 
	{ 
    	if (!isPaused && pauseStatus && gameModeRef.getGameState() != UFOCatcherGameMode.UFO_GAME_STATE_GAMEOVER) 
		{
			createPauseMenu();
     	}
    	else if(isPaused && !pauseStatus) 
		{ 
      		// Returning to the app while the menu is still open sets audio pause again.
      		AudioListener.pause = true;
		}
    } 
	
	private void createPauseMenu()
	{ 
		isPaused = true;
      	AudioListener.pause = true;
		previousGameState = gameModeRef.getGameState();
		gameModeRef.setGameState(UFOCatcherGameMode.UFO_GAME_STATE_PAUSE);
		Time.timeScale = 0.0f;	
		startRef.disableCollider();
		generatorRef.disablePlushyColliders();
		pauseGameRef = Instantiate(pauseGame);
	}
	
	public void OnTouchBegan (Vector2 point)
	{
		// No pause menu is opened once the game is over.
		if(!isPaused && gameModeRef.getGameState() != UFOCatcherGameMode.UFO_GAME_STATE_GAMEOVER)
		{
			createPauseMenu();
		}
	}

	public void OnTouchEnded () {}

	public void OnTouchMoved (Vector2 point) {}

	public void OnTouchStayed (Vector2 point) {}
	
	public void OnTouchEndedAnywhere () {}

	public void OnTouchMovedAnywhere (Vector2 point) {}
	
	public void OnTouchStayedAnywhere () {}
}
