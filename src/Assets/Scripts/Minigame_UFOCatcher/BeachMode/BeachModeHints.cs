/*
 * Shows the crab hint prefab once, when play starts, on levels 5 and above except 8, unless the
 * stored "BeachModeHint1" preference is disabled. After that it watches the claw and the pause
 * button. The hint and this object are destroyed as soon as the claw moves sideways or the game is
 * paused.
 */
using UnityEngine;

public class BeachModeHints : MonoBehaviour 
{
	public GameObject crabHints;
	private GameObject crabHintsRef;

	private UFOCatcherGameMode modeRef;
	private UFOCatcherClaw clawRef;
	private UFOCatcherPauseTouchArea pauseRef;

	private int level;
	private bool isStarted;
	void Start () 
	{

		// Defaults the preference to enabled on first run, so showHint's string comparison has a
		// value to read.
		if (!PlayerPrefs.HasKey("BeachModeHint1"))
		{
			PlayerPrefs.SetString("BeachModeHint1", "enabled");
		}

        GameObject gameModeObj = GameObject.Find("GameMode");
        modeRef = gameModeObj.GetComponent<UFOCatcherGameMode>();

        GameObject clawObj = GameObject.Find("Claw");
        clawRef = clawObj.GetComponent<UFOCatcherClaw>();

        GameObject pauseObj = GameObject.Find("PauseButton");
        pauseRef = pauseObj.GetComponent<UFOCatcherPauseTouchArea>();

		level = GameModeAndLevel.current.getCurrentLevel();
	}

	// Update is called once per frame
	void Update () 
	{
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
			// A moving claw with nonzero horizontal velocity means the player has started. The
			// return skips the pause check after destruction.
			if (clawRef.state == UFOCatcherClaw.CLAW_STATE_MOVE)
			{
                if (clawRef.GetComponent<Rigidbody2D>().velocity.x != 0.0f)
				{
                    Destroy(crabHintsRef);
                    Destroy(gameObject);
                    return;
				}
			}

			if (pauseRef.isPaused)
			{
                Destroy(crabHintsRef);
                Destroy(gameObject);
			}
		}
	}

	void showHint()
	{
		// On other levels nothing is shown and this object stays alive, still watching the claw
		// and pause.
		if (level >= 5 && level != 8)
		{
			if (PlayerPrefs.GetString("BeachModeHint1").Equals("enabled"))
            {
				crabHintsRef = (GameObject)Instantiate(crabHints);
			}
			else
			{
                Destroy(gameObject);
			}
		}
	}
}
