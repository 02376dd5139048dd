/*
 * Shows a level-specific hint overlay the first time the game reaches its play state, then removes
 * the overlay and this component once the claw moves sideways or the game is paused. Start creates
 * both hint flags in PlayerPrefs as "enabled" if missing, finds the mode, claw and pause objects
 * by scene name, and caches the level.
 */
using UnityEngine;

public class CarnivalModeHints : MonoBehaviour {
	public GameObject balloonHints;
	public GameObject wheelCarouselHints;

	private GameObject balloonHintsRef;
	private GameObject wheelCarouselHintsRef;
	
	private UFOCatcherGameMode modeRef;
	private UFOCatcherClaw clawRef;
	private UFOCatcherPauseTouchArea pauseRef;

	private int level;
	private bool isStarted;

	// Use this for initialization
	void Start () {
		// Defaults mean a new player sees both hints until a toggle sets a flag to "disabled".
		if (!PlayerPrefs.HasKey("CarnivalModeHint1"))
		{
			PlayerPrefs.SetString("CarnivalModeHint1", "enabled");
		}
		if (!PlayerPrefs.HasKey("CarnivalModeHint2"))
		{
			PlayerPrefs.SetString("CarnivalModeHint2", "enabled");
		}

		GameObject modeObj = GameObject.Find("GameMode");
		modeRef = modeObj.GetComponent<UFOCatcherGameMode>();
		
		GameObject clawObj = GameObject.Find("Claw");
		clawRef = clawObj.GetComponent<UFOCatcherClaw>();

		GameObject pauseObj = GameObject.Find("PauseButton");
		pauseRef = pauseObj.GetComponent<UFOCatcherPauseTouchArea>();
		
		level = GameModeAndLevel.current.getCurrentLevel();
	}
	
	// Update is called once per frame
	void Update () {
		// isStarted makes showHint run once; after that each frame only checks the dismissal
		// conditions.
		if (!isStarted)
		{
			if (modeRef.getGameState() == UFOCatcherGameMode.UFO_GAME_STATE_PLAY)
			{
				isStarted = true;
				showHint();
			}
		}
		else
		{
			if (clawRef.state == UFOCatcherClaw.CLAW_STATE_MOVE)
			{
				// Requires actual horizontal motion, not just the move state; return skips the
				// pause check this frame.
				if (clawRef.GetComponent<Rigidbody2D>().velocity.x != 0)
				{
					Destroy (balloonHintsRef);
					Destroy (wheelCarouselHintsRef);
					Destroy(gameObject);
					return;
				}
			}
			if (pauseRef.isPaused)
			{
				Destroy (balloonHintsRef);
				Destroy (wheelCarouselHintsRef);
				Destroy(gameObject);
			}
		}
	}

	private void showHint()
	{
		// Levels 2–3 use the first flag, levels 4, 5, 6 and 8 the second; any other level creates
		// no overlay and leaves this component waiting for move or pause.
		if (level == 2 || level == 3)
		{
			if (PlayerPrefs.GetString("CarnivalModeHint1").Equals("enabled"))
			{
				balloonHintsRef = Instantiate(balloonHints);
			} 
			else
			{
				Destroy (gameObject);
			}
		}
		else if (level == 4 || level == 5 || level == 6 || level == 8)
		{
			if (PlayerPrefs.GetString("CarnivalModeHint2").Equals("enabled"))
			{
				wheelCarouselHintsRef = Instantiate(wheelCarouselHints);
			}
			else
			{
				Destroy (gameObject);
			}
		}
	}
}
