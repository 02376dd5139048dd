/*
 * Holds the game's state and its sounds. Start finds the level, tries, count, target plushy,
 * generator and claw by object name and sets every sound's volume from the saved setting. start
 * switches to play, has the generator lay out the current level's plushies, shows level, tries and
 * count, chooses the target plushy and sends the claw in. The play helpers name sounds by their
 * position among the object's AudioSources.
 */
using UnityEngine;
using System.Collections;

public class UFOCatcherGameMode : MonoBehaviour {

	public static int UFO_GAME_STATE_READY = 0;
	public static int UFO_GAME_STATE_PLAY = 1;
	public static int UFO_GAME_STATE_PAUSE = 2;
	public static int UFO_GAME_STATE_GAMEOVER = 3;

	private UFOCatcherPlushyGenerator generatorRef;
	private UFOCatcherLevel levelRef;
	private UFOCatcherTriesLeft triesRef;
	private UFOCatcherPlushiesToCatch catchRef;
	private UFOCatcherBoxPlushy boxPlushyRef;
	private UFOCatcherClaw clawRef;

	//0 jumble, 1 drop plushy, 2 good job, 3 wrong, 4 game over, 5 success,
	//6 you win, 7 button press, 8 power up, 9 pop balloon, 10 ufo beam
	private AudioSource[] sounds;

	/// <summary>
	/// Starts READY; only start and setGameState change it.
	/// </summary>
	private int gameState = UFO_GAME_STATE_READY;


	void Start () {
		GameObject generator = GameObject.Find ("PlushyGenerator");
		generatorRef = generator.GetComponent<UFOCatcherPlushyGenerator> ();

		GameObject level = GameObject.Find ("Level");
		levelRef = level.GetComponent<UFOCatcherLevel> ();

		GameObject tries = GameObject.Find ("Tries");
		triesRef = tries.GetComponent<UFOCatcherTriesLeft> ();

		GameObject count = GameObject.Find ("PlushiesToCatch");
		catchRef = count.GetComponent<UFOCatcherPlushiesToCatch> ();

		GameObject boxPlushy = GameObject.Find ("CatchBoxPlushy");
		boxPlushyRef = boxPlushy.GetComponent<UFOCatcherBoxPlushy> ();

		GameObject claw = GameObject.Find ("Claw");
		clawRef = claw.GetComponent<UFOCatcherClaw> ();

		sounds = GetComponents<AudioSource> ();
		// Volume 1 only when the saved value is "enabled"; any other value, including none saved,
		// mutes every sound.
		if(PlayerPrefs.GetString("Sound").Equals("enabled")) {
			for(int i = 0; i < sounds.Length; i++) {
				sounds[i].volume = 1f;
			}
		}
		else {
			for(int i = 0; i < sounds.Length; i++) {
				sounds[i].volume = 0f;
			}
		}
	}

	//the player tapped start: set up the level and send the claw in
	public void start(){
		gameState = UFO_GAME_STATE_PLAY;
		int level = GameModeAndLevel.current.getCurrentLevel ();

		// A level outside 1..11 lays out no plushies, but the rest of start still runs.
		switch(level){
			case 1:
				generatorRef.generatePlushiesLevel1();
				break;
			case 2:
				generatorRef.generatePlushiesLevel2();
				break;
			case 3:
				generatorRef.generatePlushiesLevel3();
				break;
			case 4:
				generatorRef.generatePlushiesLevel4();
				break;
			case 5:
				generatorRef.generatePlushiesLevel5();
				break;
			case 6:
				generatorRef.generatePlushiesLevel6();
				break;
			case 7:
				generatorRef.generatePlushiesLevel7();
				break;
			case 8:
				generatorRef.generatePlushiesLevel8();
				break;
			case 9:
				generatorRef.generatePlushiesLevel9();
				break;
			case 10:
				generatorRef.generatePlushiesLevel10();
				break;
			case 11:
				generatorRef.generatePlushiesLevel11();
				break;
		}

		levelRef.show(level);
		triesRef.show(level);
		catchRef.show(level);
		boxPlushyRef.choosePlushy();
		// Last, so the plushies and target exist before the claw moves.
		clawRef.moveToStartPosition();
	}

	public int getGameState(){
		return gameState;
	}

	public void setGameState(int pState){
		gameState = pState;
	}

	public void playSound(int pIndex){
		// The index is a position in the GetComponents order; one past the last AudioSource
		// throws.
		sounds[pIndex].Play();
	}

	public void stopSound(int pIndex){
		sounds[pIndex].Stop();
	}

	public void playJumbleSound(){
		playSound(0);
	}

	public void playDropPlushySound(){
		playSound(1);
	}

	public void playGoodJobSound(){
		playSound(2);
	}

	public void playWrongSound(){
		playSound(3);
	}

	public void playGameOverSound(){
		playSound(4);
	}

	public void playSuccessSound(){
		playSound(5);
	}

	public void playYouWinSound(){
		playSound(6);
	}

	public void playButtonPressSound(){
		playSound(7);
	}

	public void playPowerUpSound(){
		playSound(8);
	}

	public void playPopBalloonSound(){
		playSound(9);
	}
}
