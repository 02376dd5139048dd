/*
 * Spawns one hint overlay per scene and removes it once the player starts acting. Update waits for
 * the play state, then showHint spawns the gravity hint below level 7 or the UFO hint from level 7
 * up, unless that hint's PlayerPrefs flag is off. After that, sideways claw movement or a pause
 * destroys the hint and this object.
 */
using UnityEngine;

public class SpaceModeHints : MonoBehaviour {

	public GameObject gravityHints;
	public GameObject ufoHints;
	private GameObject gravityHintsRef;
	private GameObject ufoHintsRef;
	private UFOCatcherGameMode modeRef;
	private UFOCatcherClaw clawRef;
	private UFOCatcherPauseTouchArea pauseRef;
	private int level;
	private bool isStarted;

	// Use this for initialization
	void Start () {
		// Missing keys default to enabled, so both hints show on a first run.
		if( !PlayerPrefs.HasKey( "SpaceModeHint1" ) ){
			PlayerPrefs.SetString( "SpaceModeHint1", "enabled" );
		}

		if( !PlayerPrefs.HasKey( "SpaceModeHint2" ) ){
			PlayerPrefs.SetString( "SpaceModeHint2", "enabled" );
		}

		GameObject gameModeObj = GameObject.Find( "GameMode" );
		modeRef = gameModeObj.GetComponent<UFOCatcherGameMode>();
		GameObject clawObj = GameObject.Find( "Claw" );
		clawRef = clawObj.GetComponent<UFOCatcherClaw>();
		GameObject pauseObj = GameObject.Find( "PauseButton" );
		pauseRef = pauseObj.GetComponent<UFOCatcherPauseTouchArea>();
		level = GameModeAndLevel.current.getCurrentLevel();
	}
	
	// Update is called once per frame
	void Update () {
		if( !isStarted ){
			if( modeRef.getGameState() == UFOCatcherGameMode.UFO_GAME_STATE_PLAY ){
				isStarted = true;
				showHint();
			}
		} else {
			// Being in the move state is not enough; the claw must actually have horizontal
			// velocity.
			if( clawRef.state == UFOCatcherClaw.CLAW_STATE_MOVE && clawRef.GetComponent<Rigidbody2D>().velocity.x != 0.0f ){
				Destroy( gravityHintsRef );
				Destroy( ufoHintsRef );
				Destroy( gameObject );
			} else if( pauseRef.isPaused ){
				Destroy( gravityHintsRef );
				Destroy( ufoHintsRef );
				Destroy( gameObject );
			}
		}
	}

	private void showHint(){
		if( level < 7 ){
			if( PlayerPrefs.GetString( "SpaceModeHint1" ).Equals( "enabled" ) ){
				gravityHintsRef = Instantiate(gravityHints) as GameObject;
			} else {
				// With this hint switched off, nothing is spawned and this object removes itself.
				Destroy( gameObject );
			}
		} else {
			if( PlayerPrefs.GetString( "SpaceModeHint2" ).Equals( "enabled" ) ){
				ufoHintsRef = Instantiate(ufoHints) as GameObject;
			} else {
				Destroy( gameObject );
			}
		}
	}
}
